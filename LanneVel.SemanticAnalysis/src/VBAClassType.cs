using System;
using System.Collections.Generic;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A user-defined class/document/UserForm type: a parsed <c>.cls</c> module in this corpus.
    /// <see cref="Implements"/> is the list of interface types this class declares with
    /// <c>Implements</c>, in declaration order (empty when there are none).
    /// </summary>
    public sealed class VBAClassType : VBAType
    {
        public VBAClassType(string moduleName, string projectName, VBAModuleType moduleKind,
            IReadOnlyList<VBAClassType> implements)
            : base(moduleName, VBATypeKind.Class)
        {
            ModuleName = moduleName ?? string.Empty;
            ProjectName = projectName ?? string.Empty;
            ModuleKind = moduleKind;
            // A null list becomes empty, so ImplementsType can iterate without a null check. The
            // list is held by reference, and the binder fills it after this object is built.
            Implements = implements ?? Array.Empty<VBAClassType>();
        }

        public string ModuleName { get; }

        public string ProjectName { get; }

        public VBAModuleType ModuleKind { get; }

        /// <summary>
        /// The interface types this class declares with <c>Implements</c>, in declaration order.
        /// </summary>
        public IReadOnlyList<VBAClassType> Implements { get; }

        /// <summary>
        /// Whether this type is the given type, or implements it through its <see cref="Implements"/>
        /// list, following each implemented interface's own <see cref="Implements"/> list in turn.
        /// </summary>
        public bool ImplementsType(VBAClassType other)
        {
            if (other == null)
            {
                return false;
            }
            // A class counts as implementing itself, so the recursion ends at the matching
            // interface.
            if (Equals(other))
            {
                return true;
            }
            // Depth-first through each interface's own Implements list, returning at the first
            // match.
            foreach (var iface in Implements)
            {
                if (iface.ImplementsType(other))
                {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(VBAType other)
        {
            if (!(other is VBAClassType o))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Identity is the module name plus the project name, compared case-insensitively, so
            // two instances for the same module compare equal.
            return string.Equals(ModuleName, o.ModuleName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(ProjectName, o.ProjectName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Upper-casing before hashing keeps the hash consistent with the case-insensitive
                // Equals.
                return (17 * 31 + (ModuleName == null ? 0 : ModuleName.ToUpperInvariant().GetHashCode())) * 31
                     + (ProjectName == null ? 0 : ProjectName.ToUpperInvariant().GetHashCode());
            }
        }
    }
}
