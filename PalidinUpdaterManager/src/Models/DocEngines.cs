namespace PalidinUpdaterManager.Models
{
    /// <summary>
    /// Vendor of the document engine whose dependencies are asked for.
    /// </summary>
    public enum DocEngines
    {
        ACUANT,
        VERIDOC
    }
}
