namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Effective visibility of a bound symbol; Local marks procedure-level declarations and parameters.
    /// </summary>
    public enum VBASymbolVisibility
    {
        Public,
        Private,
        Friend,
        Local
    }
}
