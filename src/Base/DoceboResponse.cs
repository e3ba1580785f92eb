using System.Collections.Generic;

namespace Fendetro.Reporter.Data.Models.Base
{

    /// <summary>
    /// Paged list envelope; TEntity is unconstrained, so any type can fill items.
    /// </summary>
    public class Data<TEntity>
    {
        public List<TEntity> items { get; set; }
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
    public class DoceboBaseResponse<TEntity>
    {
        public Data<TEntity> data { get; set; }
        public string version { get; set; }
    }
}
