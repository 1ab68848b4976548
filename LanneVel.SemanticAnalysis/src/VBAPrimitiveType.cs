/*
 * Fixed set of primitive type singletons, each with a numeric rank, plus a case-insensitive lookup
 * from type name to singleton.
 */
using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis;

public sealed class VBAPrimitiveType : VBAType
{
    private VBAPrimitiveType(string name, int numericRank)
        : base(name, VBATypeKind.Primitive)
    {
        NumericRank = numericRank;
    }

    /// <summary>-1 for non-numeric primitives (String, Object, Variant); promotion ladder otherwise.</summary>
    public int NumericRank { get; }

    /// <summary>
    /// Rank 0 counts as numeric, so Boolean is numeric and only the rank -1 types are not.
    /// </summary>
    public bool IsNumeric => NumericRank >= 0;

    public static readonly VBAPrimitiveType Boolean = new(nameof(Boolean), 0);
    public static readonly VBAPrimitiveType Byte = new(nameof(Byte), 1);
    public static readonly VBAPrimitiveType Integer = new(nameof(Integer), 2);
    public static readonly VBAPrimitiveType Long = new(nameof(Long), 3);
    public static readonly VBAPrimitiveType LongLong = new(nameof(LongLong), 4);
    /// <summary>
    /// Types can share a rank: LongPtr matches LongLong at 4, and Decimal matches Currency at 5.
    /// </summary>
    public static readonly VBAPrimitiveType LongPtr = new(nameof(LongPtr), 4);
    public static readonly VBAPrimitiveType Currency = new(nameof(Currency), 5);
    public static readonly VBAPrimitiveType Decimal = new(nameof(Decimal), 5);
    public static readonly VBAPrimitiveType Single = new(nameof(Single), 6);
    public static readonly VBAPrimitiveType Double = new(nameof(Double), 7);
    public static readonly VBAPrimitiveType Date = new(nameof(Date), 8);
    public static readonly VBAPrimitiveType String = new(nameof(String), -1);
    public static readonly VBAPrimitiveType Object = new(nameof(Object), -1);
    public static readonly VBAPrimitiveType Variant = new(nameof(Variant), -1);

    /// <summary>
    /// Declared after the singletons because static initializers run in textual order; placed
    /// earlier, these entries would read null fields.
    /// </summary>
    private static readonly Dictionary<string, VBAPrimitiveType> _byName =
        new(StringComparer.OrdinalIgnoreCase)
        {
            [Boolean.Name] = Boolean,
            [Byte.Name] = Byte,
            [Integer.Name] = Integer,
            [Long.Name] = Long,
            [LongLong.Name] = LongLong,
            [Currency.Name] = Currency,
            [Single.Name] = Single,
            [Double.Name] = Double,
            [Date.Name] = Date,
            [String.Name] = String,
            [Object.Name] = Object,
            [Variant.Name] = Variant,
        };

    /// <summary>
    /// An empty or null name returns false with a null type; matching ignores case, so "long" finds
    /// Long.
    /// </summary>
    public static bool TryGetByName(string name, out VBAPrimitiveType type)
    {
        if (string.IsNullOrEmpty(name))
        {
            type = null;
            return false;
        }

        return _byName.TryGetValue(name, out type);
    }
}
