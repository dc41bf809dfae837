namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Class code of the document. The engine sends it as a number.
    /// </summary>
    public enum DocumentClassCode
    {
    }
}
