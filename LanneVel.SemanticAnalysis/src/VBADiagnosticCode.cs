namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Binder diagnostic codes: SA00xx declarations, SA01xx types and calls, SA02xx arguments,
    /// SA03xx conversions and late binding, SA04xx data flow, SA05xx usage.
    /// </summary>
    public enum VBADiagnosticCode
    {
        SA0001_UndeclaredVariable,
        SA0002_DuplicateDeclaration,
        SA0003_UndefinedType,
        SA0101_TypeMismatch,
        SA0102_InvalidMemberAccess,
        SA0103_NotCallable,
        SA0104_WrongArgumentCount,
        SA0201_ByRefArgumentNotAssignable,
        SA0301_ImplicitConversion,
        SA0302_LateBoundMemberAccess,
        SA0401_PossiblyUnassignedVariable,
        SA0501_UnusedMember
    }
}
