using System;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// One Enum member as the binder recognized it (name + resolved constant value) — the binder's
    /// own semantic projection, not the parser's raw <see cref="VBASymbolInfo"/> member symbol.
    /// </summary>
    public sealed class VBAEnumMemberInfo
    {
        /// <summary>
        /// A null value means the initializer was not a literal. A null name becomes empty.
        /// </summary>
        public VBAEnumMemberInfo(string name, long? value)
        {
            Name = name ?? string.Empty;
            Value = value;
        }

        public string Name { get; }

        /// <summary>
        /// The member's numeric value: the literal from its own initializer when one is present, or
        /// the previous member's value + 1 (starting at 0) when this member has none — per VBA's
        /// documented Enum value semantics. Null only when the member has an explicit but
        /// non-literal initializer this binder can't statically evaluate.
        /// </summary>
        public long? Value { get; }
    }
}
