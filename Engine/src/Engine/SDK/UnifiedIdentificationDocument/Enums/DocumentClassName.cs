namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Class of the document. Unknown is a document not yet classified.
    /// </summary>
    public enum DocumentClassName
    {
        Unknown,
        MilitaryId
    }
}
