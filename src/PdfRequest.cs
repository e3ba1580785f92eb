/*
 * Carries image content, PDF content and an error message as strings.
 */
namespace Fendetro.Reporter.Data.Models
{
    public class PdfRequest
    {
        public string ImageContent { get; set; }

        public string PdfContent { get; set; }

        public string Error { get; set; }
    }
}
