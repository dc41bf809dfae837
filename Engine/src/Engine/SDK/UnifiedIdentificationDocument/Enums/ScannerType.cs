namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Kind of scanner. Generic is a scanner the engine has no specific support for; the names are passed to the engine process as launch arguments.
    /// </summary>
    public enum ScannerType
    {
        Generic
    }
}
