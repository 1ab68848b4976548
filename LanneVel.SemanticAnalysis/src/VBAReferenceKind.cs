namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Whether a symbol occurrence reads, writes, or reads and then writes the symbol.
    /// </summary>
    public enum VBAReferenceKind
    {
        Read,
        Write,
        ReadWrite
    }
}
