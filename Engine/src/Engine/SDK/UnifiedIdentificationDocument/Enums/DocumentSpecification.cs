namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Specification the document follows. The engine sends it as a number.
    /// </summary>
    public enum DocumentSpecification
    {
    }
}
