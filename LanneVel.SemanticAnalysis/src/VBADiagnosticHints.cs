/*
 * Maps a diagnostic code to one fixed suggestion sentence; nothing is stored between calls, so the
 * same code always yields the same text.
 */
namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Centralized, pure static lookup for a suggested fix per <see cref="VBADiagnosticCode"/>.
    /// Null for codes with no hint.
    /// </summary>
    public static class VBADiagnosticHints
    {
        /// <summary>
        /// A switch returns a literal for twelve codes; any other value, including a code added to
        /// the enum without a case here, falls to the default.
        /// </summary>
        public static string GetHint(VBADiagnosticCode code)
        {
            switch (code)
            {
                case VBADiagnosticCode.SA0001_UndeclaredVariable:
                    return "Declare the variable with Dim/Public/Private, or check for a typo.";
                case VBADiagnosticCode.SA0002_DuplicateDeclaration:
                    return "Rename one of the declarations, or remove the duplicate.";
                case VBADiagnosticCode.SA0003_UndefinedType:
                    return "Check the type name for a typo, or add the missing reference.";
                case VBADiagnosticCode.SA0101_TypeMismatch:
                    return "Convert the value explicitly (e.g. CStr/CLng/CDbl), or change the variable's declared type.";
                case VBADiagnosticCode.SA0102_InvalidMemberAccess:
                    return "Check the member name for a typo, or verify the object's type.";
                case VBADiagnosticCode.SA0103_NotCallable:
                    return "Remove the parentheses/arguments, or check the identifier's type.";
                case VBADiagnosticCode.SA0104_WrongArgumentCount:
                    return "Check the number of arguments against the procedure's declaration.";
                // The parentheses advice rests on VBA evaluating a parenthesized argument as an
                // expression and passing its value, not the variable.
                case VBADiagnosticCode.SA0201_ByRefArgumentNotAssignable:
                    return "Pass a variable, or wrap the expression in parentheses to pass it ByVal.";
                case VBADiagnosticCode.SA0301_ImplicitConversion:
                    return "Consider an explicit conversion function to make the intent clear.";
                case VBADiagnosticCode.SA0302_LateBoundMemberAccess:
                    return "Consider an early-bound reference/type for compile-time checking.";
                case VBADiagnosticCode.SA0401_PossiblyUnassignedVariable:
                    return "Assign a value before this read, or verify every code path sets it first.";
                case VBADiagnosticCode.SA0501_UnusedMember:
                    return "Remove the declaration if it's dead code, or check for a typo at every intended call site.";
                // Callers must allow for null here, for example by showing the diagnostic without
                // a hint.
                default:
                    return null;
            }
        }
    }
}
