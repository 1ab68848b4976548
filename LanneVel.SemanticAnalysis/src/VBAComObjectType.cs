using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A host-library object type backed by a catalog <see cref="VBAObjectType"/>.
    /// Member lookup delegates to <see cref="VBAObjectType.GetMember"/>.
    /// </summary>
    public sealed class VBAComObjectType : VBAType
    {
        public VBAComObjectType(VBAObjectType catalogType)
            : this(catalogType, isLateBound: false)
        {
        }

        public VBAComObjectType(VBAObjectType catalogType, bool isLateBound)
            : base(catalogType?.Name ?? "Unknown", VBATypeKind.ComObject)
        {
            CatalogType = catalogType;
            IsLateBound = isLateBound;
        }

        public VBAObjectType CatalogType { get; }

        public bool IsLateBound { get; }

        /// <summary>
        /// True when the type was built as late-bound, or when the base type already reports it.
        /// </summary>
        public override bool IsLateBoundOrUnverifiable => IsLateBound || base.IsLateBoundOrUnverifiable;

        /// <summary>
        /// Look up a member (method/property/field) by name on this object type.
        /// </summary>
        public VBAObjectMember GetMember(string memberName) => CatalogType?.GetMember(memberName);
    }
}
