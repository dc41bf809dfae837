namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Light under which a page image was taken. White is the default for a scanned image.
    /// </summary>
    public enum LightSource
    {
        White,
        Infrared,
        Ultraviolet,
        Coaxial
    }
}
