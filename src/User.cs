/*
 * Describes one user record with an integer id and a string user id, names, email, status and
 * locale text. Dates are strings or untyped objects, and nothing is parsed.
 */
namespace Fendetro.Reporter.Data.Models
{
    public class User : IEntity
    {
        public int id { get; set; }
        public string user_id { get; set; }
        public string username { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string uuid { get; set; }
        public bool is_manager { get; set; }
        public string fullname { get; set; }
        public string lang_code { get; set; }
        /// <summary>
        /// Object members take any value the deserializer yields, so callers must check the type.
        /// last_update and creation_date stay unparsed text.
        /// </summary>
        public object last_access_date { get; set; }
        public string last_update { get; set; }
        public string creation_date { get; set; }
        public string status { get; set; }
        public string avatar { get; set; }
        public string language { get; set; }
        public object expiration_date { get; set; }
        public string level { get; set; }
        public string email_validation_status { get; set; }
        public string send_notification { get; set; }
        public string timezone { get; set; }
        public object date_format { get; set; }
    }
}
