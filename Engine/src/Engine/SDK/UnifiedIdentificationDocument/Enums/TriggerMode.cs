namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// How a modular scanner starts a scan (see IdentificationEngine.TriggerMode).
    /// </summary>
    public enum TriggerMode
    {
        Auto,
        DocumentInserted,
        Manual
    }
}
