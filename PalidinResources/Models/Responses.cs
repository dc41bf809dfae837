namespace PalidinResources.Models
{
    /// <summary>
    /// Outcome of an update request to the enterprise API.
    /// </summary>
    public enum Responses
    {
        Ok,
        unauthorized,
        Denied,
        notfound,
        Notknown
    }
}
