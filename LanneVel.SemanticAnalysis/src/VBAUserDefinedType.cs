using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A user-defined <c>Type ... End Type</c> declared in a module. The declaration binder registers
    /// the type first and sets its fields once every type of the project is known, so fields may
    /// refer to types declared later or in other modules.
    /// </summary>
    public sealed class VBAUserDefinedType : VBAType
    {
        public VBAUserDefinedType(string name, string moduleName, string projectName)
            : base(name, VBATypeKind.UserDefined)
        {
            // Null module and project names become empty strings, as in VBAEnumType.
            ModuleName = moduleName ?? string.Empty;
            ProjectName = projectName ?? string.Empty;
        }

        /// <summary>Module the type was declared in.</summary>
        public string ModuleName { get; }

        /// <summary>Project the type was declared in.</summary>
        public string ProjectName { get; }

        /// <summary>Fields in declaration order; empty until <see cref="SetFields"/> runs.</summary>
        public IReadOnlyList<VBAUserDefinedTypeField> Fields { get; private set; } = Array.Empty<VBAUserDefinedTypeField>();

        /// <summary>Replaces the field list; null gives an empty list.</summary>
        public void SetFields(IReadOnlyList<VBAUserDefinedTypeField> fields)
        {
            Fields = fields ?? Array.Empty<VBAUserDefinedTypeField>();
        }

        /// <summary>
        /// Returns the field with the given name (case-insensitive), or null. If two fields differ
        /// only by case, the first one wins.
        /// </summary>
        public VBAUserDefinedTypeField GetField(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;

            foreach (var field in Fields)
            {
                if (field.Name.Equals(fieldName, StringComparison.OrdinalIgnoreCase))
                    return field;
            }

            return null;
        }

        /// <inheritdoc />
        public override bool Equals(VBAType other)
        {
            var otherType = other as VBAUserDefinedType;
            if (otherType == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Identity is name plus module plus project, ignoring case; fields are not compared.
            return string.Equals(Name, otherType.Name, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ModuleName, otherType.ModuleName, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ProjectName, otherType.ProjectName, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + Name.ToUpperInvariant().GetHashCode();
                hash = hash * 31 + ModuleName.ToUpperInvariant().GetHashCode();
                hash = hash * 31 + ProjectName.ToUpperInvariant().GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>One field of a <see cref="VBAUserDefinedType"/> with its resolved type.</summary>
    public sealed class VBAUserDefinedTypeField
    {
        public VBAUserDefinedTypeField(string name, VBAType type)
        {
            Name = name ?? string.Empty;
            Type = type ?? VBAUnknownType.Instance;
        }

        public string Name { get; }

        public VBAType Type { get; }
    }
}
