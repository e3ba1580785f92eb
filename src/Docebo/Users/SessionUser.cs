/*
 * SessionUserBase wraps a SessionUser, which has an integer id and a username, under its data
 * property.
 */
namespace Fendetro.Reporter.Data.Models.Docebo.Users
{
    public class SessionUserBase
    {
        public SessionUser data { get; set; }
    }

    public class SessionUser
    {
        public int id { get; set; }
        public string username { get; set; }
    }
}
