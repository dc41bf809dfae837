using System;

namespace PalidinUpdaterManager.Models
{
    /// <summary>
    /// Request for the dependency files of a unit: the installed versions, or every file when the engine changed.
    /// </summary>
    public class DependencyUpdaterModel
    {
        public DocEngines Vendor { get; set; }
        public Guid UnitId { get; set; }
        public bool EngineChanged { get; set; }
        public string DriversVersion { get; set; }
        public string EngineVersion { get; set; }
        public string LibraryVersion { get; set; }
    }
}
