namespace Fendetro.Reporter.Data.Models
{
    /// <summary>
    /// Base of the back end's response bodies; it declares no members of its own.
    /// </summary>
    public class BaseResponse
    {
    }
}
