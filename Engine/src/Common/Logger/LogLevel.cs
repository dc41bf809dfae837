namespace Common.Logger
{
    /// <summary>
    /// Severity of a log entry, from the most detailed to the most severe.
    /// </summary>
    public enum LogLevel
    {
        Verbose,
        Info,
        Warning,
        Error
    }
}
