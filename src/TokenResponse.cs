/*
 * Holds a token reply: access token, lifetime, token type, scope and refresh token.
 */
namespace Fendetro.Reporter.Data.Models
{
    public class TokenResponse
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
        public string refresh_token { get; set; }
    }
}
