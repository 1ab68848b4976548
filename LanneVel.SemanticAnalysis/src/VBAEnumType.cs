using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Represents an Enum type defined by the client code. Carries ordered members so
    /// individual members can be resolved by name.
    /// </summary>
    public sealed class VBAEnumType : VBAType
    {
        /// <summary>
        /// Custom constructor to include module and project context
        /// </summary>
        /// <param name="name">The name of the enum</param>
        /// <param name="moduleName">The module name where the enum is defined</param>
        /// <param name="projectName">The project name where the enum is defined</param>
        /// <param name="members">Ordered member list. A null value is replaced by an empty list.</param>
        public VBAEnumType(string name, string moduleName, string projectName, IReadOnlyList<VBAEnumMemberInfo> members)
            : base(name, VBATypeKind.Enum)
        {
            // Null module and project names become empty strings, so Equals and GetHashCode
            // compare "" rather than null for these two fields.
            ModuleName = moduleName ?? string.Empty;
            ProjectName = projectName ?? string.Empty;
            // A null member list becomes an empty array, so Members is never null and GetMember
            // can loop without a check.
            Members = members ?? Array.Empty<VBAEnumMemberInfo>();
        }

        /// <summary>Module the enum was declared in (or attached to).</summary>
        public string ModuleName { get; }

        /// <summary>Project the enum was declared in (or attached to).</summary>
        public string ProjectName { get; }

        /// <summary>
        /// Ordered, possibly-empty list of members.
        /// </summary>
        public IReadOnlyList<VBAEnumMemberInfo> Members { get; }

        /// <summary>
        /// Returns the <see cref="VBAEnumMemberInfo"/> for the requested member name (case-insensitive),
        /// or <c>null</c> when the enum has no member with that name.
        /// </summary>
        public VBAEnumMemberInfo GetMember(string memberName)
        {
            // Null or empty names return null before the scan, so no member is ever matched by an
            // empty name.
            if (string.IsNullOrEmpty(memberName))
                return null;

            // Linear scan in declaration order; if two members differ only by case, the first one
            // wins.
            foreach (var member in Members)
            {
                if (member.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase))
                    return member;
            }

            return null;
        }

        /// <inheritdoc />
        public override bool Equals(VBAType other)
        {
            // Enums compare only with enums; a different VBAType subclass or null is never equal.
            var otherEnum = other as VBAEnumType;
            if (otherEnum == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Identity is name plus module plus project, all ignoring case, so enums with the same
            // name in two modules stay distinct. Members are not compared.
            return string.Equals(Name, otherEnum.Name, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ModuleName, otherEnum.ModuleName, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ProjectName, otherEnum.ProjectName, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Multiply-and-add may overflow int; unchecked lets it wrap instead of throwing.
            unchecked
            {
                int hash = 17;
                // Upper-casing before hashing keeps the hash consistent with the case-insensitive
                // Equals: "Color" and "COLOR" must land in the same bucket.
                hash = hash * 31 + (Name == null ? 0 : Name.ToUpperInvariant().GetHashCode());
                hash = hash * 31 + (ModuleName == null ? 0 : ModuleName.ToUpperInvariant().GetHashCode());
                hash = hash * 31 + (ProjectName == null ? 0 : ProjectName.ToUpperInvariant().GetHashCode());
                return hash;
            }
        }
    }
}
