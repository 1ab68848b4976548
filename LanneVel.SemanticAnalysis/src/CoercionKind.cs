namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// How a value of one type converts to another on assignment, as classified by
    /// <see cref="VBATypeCoercion.Classify"/>; the statement binder maps each kind to a diagnostic.
    /// </summary>
    public enum CoercionKind
    {
        /// <summary>Same type: no conversion.</summary>
        Identity,
        /// <summary>The target holds every value of the source (e.g. Integer to Long, anything to Variant).</summary>
        Widening,
        /// <summary>No conversion exists (e.g. between unrelated classes or user-defined types).</summary>
        Illegal,
        /// <summary>Numeric to a narrower numeric type; may overflow or round at run time.</summary>
        NarrowingNumeric,
        /// <summary>Between String and a numeric, Boolean or Date type; may fail at run time.</summary>
        StringNumericConversion,
        /// <summary>A Variant converted to a declared type at run time.</summary>
        VariantConversion,
        /// <summary>One side is late-bound or unknown, so nothing can be proved statically.</summary>
        LateBoundUnverifiable
    }
}
