namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Severity of a <see cref="VBADiagnostic"/>.
    /// </summary>
    public enum VBADiagnosticSeverity
    {
        Error,
        Warning,
        Info
    }
}
