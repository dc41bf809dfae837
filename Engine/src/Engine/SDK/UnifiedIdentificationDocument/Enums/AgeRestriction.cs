namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Age restriction printed on the document. The engine sends it as a number.
    /// </summary>
    public enum AgeRestriction
    {
    }
}
