namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Sex of the holder as read from one source. The engine sends it as a number.
    /// </summary>
    public enum Sex
    {
    }
}
