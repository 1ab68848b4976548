using System;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Immutable value object identifying a VBA type known to the binder.
    ///
    /// Primitives are exposed as singletons (<see cref="VBAPrimitiveType"/>); unknowns from
    /// dynamic dispatch or external libraries fall back to <see cref="VBAUnknownType"/>.
    /// </summary>
    public abstract class VBAType : IEquatable<VBAType>
    {
        protected VBAType(string name, VBATypeKind kind)
        {
            Name = name ?? string.Empty;
            Kind = kind;
        }

        public string Name { get; }
        public VBATypeKind Kind { get; }

        public bool IsUnknown => Kind == VBATypeKind.Unknown;

        /// <summary>
        /// Returns true when the value behaves late-bound or otherwise unverifiable for the
        /// purpose of static checks (Object, Variant or Unknown).
        /// </summary>
        public virtual bool IsLateBoundOrUnverifiable =>
            IsUnknown || (Kind == VBATypeKind.Primitive && (Name.Equals("Object", StringComparison.OrdinalIgnoreCase) || Name.Equals("Variant", StringComparison.OrdinalIgnoreCase)));

        public virtual bool Equals(VBAType other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Names are compared case-insensitively, the same as VBA identifiers, but types of
            // different kinds are never equal.
            return Kind == other.Kind && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) => Equals(obj as VBAType);

        /// <summary>
        /// The upper-cased name keeps the hash consistent with the case-insensitive Equals.
        /// </summary>
        public override int GetHashCode() => unchecked((17 * 31 + (int)Kind) * 31 + (Name == null ? 0 : Name.ToUpperInvariant().GetHashCode()));

        public override string ToString() => Name;
    }

    /// <summary>
    /// Fallback type used when the binder cannot determine the static type of a construct
    /// (e.g. late binding through Object, or member access on a library type without an
    /// accompanying reference).
    /// </summary>
    public sealed class VBAUnknownType : VBAType
    {
        private VBAUnknownType() : base("Unknown", VBATypeKind.Unknown) { }

        public static readonly VBAUnknownType Instance = new VBAUnknownType();
    }

    /// <summary>
    /// Type with no value, such as that of Sub procedures.
    /// </summary>
    public sealed class VBAVoidType : VBAType
    {
        private VBAVoidType() : base("Void", VBATypeKind.Void) { }

        public static readonly VBAVoidType Instance = new VBAVoidType();
    }
}
