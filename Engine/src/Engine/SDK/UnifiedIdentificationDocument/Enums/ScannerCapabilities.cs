namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Capabilities a scanner reports. The engine sends them as a number.
    /// </summary>
    public enum ScannerCapabilities
    {
    }
}
