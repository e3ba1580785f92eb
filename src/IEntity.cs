namespace Fendetro.Reporter.Data.Models
{
    /// <summary>
    /// Marker for records of the learning-management service; it declares no members.
    /// </summary>
    public interface IEntity
    {
    }
}
