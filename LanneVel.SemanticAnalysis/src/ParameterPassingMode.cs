namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// How an argument is passed; ByRef is the VBA default.
    /// </summary>
    public enum ParameterPassingMode
    {
        ByRef,
        ByVal
    }
}
