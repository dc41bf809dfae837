namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Overall result of a processed document (Document.Result).
    /// </summary>
    public enum DocumentResult
    {
        NotDetected,
        Passed,
        Failed,
        NotConnected,
        Attention,
        Incomplete
    }
}
