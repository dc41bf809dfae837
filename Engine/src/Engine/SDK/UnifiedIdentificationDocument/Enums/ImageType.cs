namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// What an image shows: the document page itself, or the portrait or signature cut from it.
    /// </summary>
    public enum ImageType
    {
        Document,
        Photo,
        Signature
    }
}
