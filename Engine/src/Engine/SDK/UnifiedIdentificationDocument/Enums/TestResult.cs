namespace Engine.SDK.UnifiedIdentificationDocument.Enums
{
    /// <summary>
    /// Result of one authentication, validation or verification test (TestBase.Result).
    /// </summary>
    public enum TestResult
    {
        Valid,
        InValid,
        Skipped,
        Attention
    }
}
