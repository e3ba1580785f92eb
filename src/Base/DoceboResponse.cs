using System.Collections.Generic;

namespace Fendetro.Reporter.Data.Models.Base
{

    /// <summary>
    /// Paged list envelope. IEntity here is a type parameter name, not the IEntity interface, so
    /// any type can fill items.
    /// </summary>
    public class Data<IEntity>
    {
        public List<IEntity> items { get; set; }
        public int count { get; set; }
        public bool has_more_data { get; set; }
        public int current_page { get; set; }
        public int current_page_size { get; set; }
        public int total_page_count { get; set; }
        public int total_count { get; set; }
    }

    /// <summary>
    /// Top-level response with the page under "data" next to the service version.
    /// </summary>
    public class DoceboBaseResponse<IEntity>
    {
        public Data<IEntity> data { get; set; }
        public string version { get; set; }
    }
}
