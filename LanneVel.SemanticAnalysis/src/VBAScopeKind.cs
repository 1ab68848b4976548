namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// The level of a <see cref="VBAScope"/> in the scope chain, outermost first.
    /// </summary>
    public enum VBAScopeKind
    {
        Global,
        Project,
        Module,
        Procedure
    }
}
