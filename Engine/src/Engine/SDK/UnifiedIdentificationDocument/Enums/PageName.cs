namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Side of the document an image shows.
    /// </summary>
    public enum PageName
    {
        Front,
        Back
    }
}
