/*
 * Extends BaseResponse with five string fields holding a user's id, name, auth code, hash and
 * access token.
 */
namespace Fendetro.Reporter.Data.Models.Authentication
{
    public class QueryResponse : BaseResponse
    {
        public string user_id { get; set; }
        public string username { get; set; }
        public string auth_code { get; set; }
        public string hash { get; set; }
        public string accessToken {get;set;}
    }
}
