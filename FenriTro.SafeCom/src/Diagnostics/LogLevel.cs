namespace FenriTro.Diagnostics
{
    /// <summary>
    /// Severity of a log line. Information and Warning are aliases of Info and Warn, since both
    /// spellings are used across the parts.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Information = Info,
        Warn,
        Warning = Warn,
        Error,
        Fatal
    }
}
