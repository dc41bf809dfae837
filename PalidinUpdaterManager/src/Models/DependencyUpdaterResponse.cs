namespace PalidinUpdaterManager.Models
{
    /// <summary>
    /// A dependency file to install: its kind, file name, version and the blob it is fetched from.
    /// </summary>
    public class DependencyUpdaterResponse
    {
        public DependencyType FileType { get; set; }
        public string FileName { get; set; }
        public string Version { get; set; }
        public string BlobName { get; set; }
    }
}
