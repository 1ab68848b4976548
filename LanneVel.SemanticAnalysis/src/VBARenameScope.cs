namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// How far a rename reaches; see <see cref="VBARenameValidator.FilterByScope"/>.
    /// </summary>
    public enum VBARenameScope
    {
        Global,
        Module,
        Procedure,
        Selection
    }
}
