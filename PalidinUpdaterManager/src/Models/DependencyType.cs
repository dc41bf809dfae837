namespace PalidinUpdaterManager.Models
{
    /// <summary>
    /// Kind of a dependency file; the numeric order is the order installs run in.
    /// </summary>
    public enum DependencyType
    {
        NONE,
        DRIVERS,
        ENGINE,
        LIBRARY
    }
}
