namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// The family of a <see cref="VBAType"/>; types of different kinds are never equal.
    /// </summary>
    public enum VBATypeKind
    {
        Unknown,
        Void,
        Primitive,
        Array,
        Class,
        Enum,
        ComObject,
        UserDefined,
        Library
    }
}
