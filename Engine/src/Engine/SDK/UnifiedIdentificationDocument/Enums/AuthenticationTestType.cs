namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Kind of authentication test. The engine sends it as a number.
    /// </summary>
    public enum AuthenticationTestType
    {
    }
}
