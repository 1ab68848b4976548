/*
 * Holds one binder or semantic diagnostic: its code, severity, message and source position, all
 * fixed at construction.
 */
namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A typed binder/semantic diagnostic (as opposed to parser-syntax diagnostics).
    /// </summary>
    public sealed class VBADiagnostic
    {
        /// <summary>
        /// A null message becomes empty; ProcedureName stays null when omitted, as the binder's
        /// duplicate-declaration diagnostics leave it.
        /// </summary>
        public VBADiagnostic(VBADiagnosticCode code, VBADiagnosticSeverity severity, string message,
            int line, int column, string procedureName = null)
        {
            Code = code;
            Severity = severity;
            Message = message ?? string.Empty;
            Line = line;
            Column = column;
            ProcedureName = procedureName;
        }

        public VBADiagnosticCode Code { get; }

        public VBADiagnosticSeverity Severity { get; }

        public string Message { get; }

        public int Line { get; }

        public int Column { get; }

        public string ProcedureName { get; }

        public override string ToString() => $"[{Severity}] {Code} ({Line},{Column}): {Message}";
    }
}
