namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// The kind of a procedure body; the Property kinds of one name live side by side in a module.
    /// </summary>
    public enum ProcedureKind
    {
        Sub,
        Function,
        PropertyGet,
        PropertyLet,
        PropertySet
    }
}
