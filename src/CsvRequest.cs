/*
 * Pairs a list of arbitrary objects with CSV text in one carrier.
 */
namespace Fendetro.Reporter.Data.Models
{
    using System.Collections.Generic;

    public class CsvRequest
    {
        public List<object> Collection { get; set; }

        public string CsvContent { get; set; }
    }
}
