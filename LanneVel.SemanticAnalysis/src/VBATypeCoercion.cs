namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Classifies the implicit conversion VBA performs when a value of one type is assigned to a
    /// target of another. The classification is static and conservative: whatever depends on run
    /// time (late binding, default members, array ranks set by ReDim) is unverifiable, not illegal.
    /// </summary>
    public static class VBATypeCoercion
    {
        public static CoercionKind Classify(VBAType from, VBAType to)
        {
            if (from == null || to == null || from.IsUnknown || to.IsUnknown)
                return CoercionKind.LateBoundUnverifiable;
            if (from.Equals(to))
                return CoercionKind.Identity;
            // A Sub call has no value to assign, and nothing can be assigned to one.
            if (from.Kind == VBATypeKind.Void || to.Kind == VBATypeKind.Void)
                return CoercionKind.Illegal;

            // A Variant holds any value; taking a value out of one converts it at run time.
            if (IsVariant(to))
                return CoercionKind.Widening;
            if (IsVariant(from))
                return to.IsLateBoundOrUnverifiable ? CoercionKind.LateBoundUnverifiable : CoercionKind.VariantConversion;
            if (from.IsLateBoundOrUnverifiable || to.IsLateBoundOrUnverifiable)
                return CoercionKind.LateBoundUnverifiable;

            // Enums are Longs. Equal ranks (LongLong/LongPtr, Currency/Decimal) count as widening.
            int? fromRank = NumericRank(from);
            int? toRank = NumericRank(to);
            if (fromRank.HasValue && toRank.HasValue)
                return toRank.Value >= fromRank.Value ? CoercionKind.Widening : CoercionKind.NarrowingNumeric;
            if ((fromRank.HasValue && IsString(to)) || (IsString(from) && toRank.HasValue))
                return CoercionKind.StringNumericConversion;

            if (from is VBAClassType fromClass && to is VBAClassType toClass)
            {
                if (fromClass.ImplementsType(toClass))
                    return CoercionKind.Widening;
                // From an interface to a class implementing it, the object is checked at run time.
                return toClass.ImplementsType(fromClass) ? CoercionKind.LateBoundUnverifiable : CoercionKind.Illegal;
            }

            // Objects convert to and from values through default members the binder cannot see,
            // and catalog COM types carry no inheritance to compare.
            if (IsObject(from) || IsObject(to))
                return CoercionKind.LateBoundUnverifiable;

            // A dynamic array gets its rank from ReDim at run time, so only the element types count.
            if (from is VBAArrayType fromArray && to is VBAArrayType toArray)
                return fromArray.ElementType.Equals(toArray.ElementType) ? CoercionKind.LateBoundUnverifiable : CoercionKind.Illegal;

            // What is left (user-defined types, arrays and libraries against anything else)
            // converts only to itself.
            return CoercionKind.Illegal;
        }

        private static bool IsVariant(VBAType type) => type.Equals(VBAPrimitiveType.Variant);

        private static bool IsString(VBAType type) => type.Equals(VBAPrimitiveType.String);

        private static bool IsObject(VBAType type) => type is VBAClassType || type is VBAComObjectType;

        private static int? NumericRank(VBAType type)
        {
            if (type is VBAEnumType)
                return VBAPrimitiveType.Long.NumericRank;
            return type is VBAPrimitiveType primitive && primitive.IsNumeric ? primitive.NumericRank : (int?)null;
        }
    }
}
