using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Computes a stable, canonical fingerprint of the *public* semantic surface of a project (or a single
    /// module). The fingerprint covers only the information other modules and the VBA host could observe:
    /// module identity, scope, shape, public procedures, public declared data symbols, public type /
    /// enum members, default-instance accessors, and implemented interfaces.
    /// </summary>
    /// <remarks>
    /// Private procedures, private fields, local variables, and any IDE-only metadata (procedure order,
    /// blank lines, diagnostics, etc.) are *excluded* — those would otherwise cascade every edit into a
    /// project-wide cache invalidation and defeat the point of incremental rebinding.
    ///
    /// The fingerprint is computed as a SHA-256 of a deterministic ordinal text rendering of the public
    /// surface. Equality of the hash should be interpreted as equality of the *public* surface, not of
    /// the internal reference graph.
    /// </remarks>
    public static class VBAPublicSurfaceFingerprint
    {
        /// <summary>
        /// Computes a single fingerprint for the entire project by aggregating per-module fingerprints
        /// in stable (ordinal) module-name order. Empty projects produce a stable hash; a <c>null</c>
        /// project produces an empty string.
        /// </summary>
        public static string ComputeProjectFingerprint(VBAProjectScope projectScope)
        {
            // A null project yields an empty string rather than a hash, so it never equals the
            // hash of an empty project.
            if (projectScope == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            // Modules are rendered in ordinal case-insensitive name order, so the project hash
            // does not depend on dictionary enumeration order.
            foreach (var moduleName in projectScope.Modules.Keys.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase))
            {
                // Each module's name is written before its own hash, so renaming a module changes
                // the project fingerprint even when its public surface is unchanged.
                sb.Append("MODULE ").Append(moduleName).Append('\n');
                sb.Append(ComputeModuleFingerprint(projectScope.Modules[moduleName]));
                sb.Append('\n');
            }

            return Hash(sb.ToString());
        }

        /// <summary>
        /// Computes a fingerprint for one module's public surface.
        /// </summary>
        public static string ComputeModuleFingerprint(VBAModuleScope moduleScope)
        {
            // A null module still gets hashed, as the hash of empty text.
            return Hash(BuildCanonicalText(moduleScope));
        }

        private static string BuildCanonicalText(VBAModuleScope moduleScope)
        {
            if (moduleScope == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            sb.Append("KIND ").Append(moduleScope.ModuleType).Append('\n');

            // Public user-defined types
            foreach (var typeName in moduleScope.Types.Keys.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase))
            {
                // Anything not marked Private is included, so Public and any other non-private
                // visibility both contribute.
                if (moduleScope.GetTypeVisibility(typeName) == VBASymbolVisibility.Private)
                {
                    continue;
                }

                var utype = moduleScope.Types[typeName];
                // The visibility is written into the text, so changing a type from Public to
                // another non-private visibility changes the hash.
                sb.Append("TYPE ").Append(moduleScope.GetTypeVisibility(typeName)).Append(' ').Append(typeName).Append('\n');
                // Fields keep their declaration order, so reordering the fields of a public type
                // changes the fingerprint.
                foreach (var f in utype.Fields)
                {
                    sb.Append("  FIELD ").Append(f.Name).Append(" AS ").Append(TypeSignature(f.Type)).Append('\n');
                }
            }

            // Public enums
            foreach (var enumName in moduleScope.Enums.Keys.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase))
            {
                if (moduleScope.GetTypeVisibility(enumName) == VBASymbolVisibility.Private)
                {
                    continue;
                }

                var enumType = moduleScope.Enums[enumName];
                sb.Append("ENUM ").Append(moduleScope.GetTypeVisibility(enumName)).Append(' ').Append(enumName).Append('\n');
                foreach (var member in enumType.Members)
                {
                    // A member with no known value is written as "?", so two members whose values
                    // are both unknown render alike.
                    sb.Append("  MEMBER ").Append(member.Name).Append(" = ").Append(member.Value?.ToString() ?? "?").Append('\n');
                }
            }

            // Public module-level data symbols (constants and variables)
            foreach (var symbolName in moduleScope.Symbols.Keys.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase))
            {
                var sym = moduleScope.Symbols[symbolName];
                // Both Private and Local symbols are excluded, which keeps procedure-level
                // declarations out of the surface.
                if (sym.Visibility == VBASymbolVisibility.Private || sym.Visibility == VBASymbolVisibility.Local)
                {
                    continue;
                }
                // Only constants and variables count as data here, because procedures and types
                // are rendered in their own sections.
                if (sym.Kind != Core.VBASymbolType.Constant && sym.Kind != Core.VBASymbolType.Variable)
                {
                    continue;
                }

                sb.Append("DATA ").Append(sym.Visibility).Append(' ').Append(sym.Kind).Append(' ').Append(symbolName)
                    .Append(" AS ").Append(TypeSignature(sym.DeclaredType)).Append('\n');
            }

            // Public procedures (Sub / Function / Property Get|Let|Set)
            foreach (var procName in moduleScope.Procedures.Keys.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase))
            {
                var proc = moduleScope.Procedures[procName];
                // Procedure visibility is resolved from the source symbol instead of being read
                // from the scope entry.
                var visibility = VisibilityOf(proc);
                if (visibility == VBASymbolVisibility.Private)
                {
                    continue;
                }

                // The procedure name is written from proc.Name rather than the dictionary key, so
                // a change in the casing of the declaration changes the hash.
                sb.Append("PROC ").Append(visibility).Append(' ').Append(proc.ProcKind).Append(' ').Append(proc.Name)
                    .Append(" RETURNS ").Append(TypeSignature(proc.ReturnType)).Append(" STATIC=").Append(proc.IsStatic)
                    .Append('\n');
                // Parameters keep their declared order, since callers bind positional arguments by
                // that order.
                foreach (var p in proc.Parameters)
                {
                    // Passing mode, optionality, ParamArray and the default text are all included,
                    // because each one changes how a call site binds.
                    sb.Append("  PARAM ").Append(p.Name)
                        .Append(" AS ").Append(TypeSignature(p.DeclaredType))
                        .Append(' ').Append(p.PassingMode)
                        .Append(" OPT=").Append(p.IsOptional)
                        .Append(" ARR=").Append(p.IsParamArray)
                        .Append(" DEFAULT=").Append(p.DefaultValueExpression)
                        .Append('\n');
                }
            }

            // Default-instance accessor (only on modules that have one) and implements list
            if (moduleScope.AsType != null)
            {
                // This block is written only when AsType is set, so modules without it contribute
                // no ASTYPE line.
                sb.Append("ASTYPE ").Append(moduleScope.AsType.ModuleKind).Append('\n');
                foreach (var iface in moduleScope.AsType.Implements)
                {
                    sb.Append("  IMPLEMENTS ").Append(iface.ProjectName).Append('.').Append(iface.ModuleName).Append('\n');
                }
            }

            return sb.ToString();
        }

        private static VBASymbolVisibility VisibilityOf(VBAProcedureScope procedure)
        {
            return VBAVisibilityResolver.Resolve(procedure.SourceSymbol);
        }

        private static string TypeSignature(VBAType type)
        {
            if (type == null)
            {
                return "null";
            }

            if (type is VBAUserDefinedType udt)
            {
                // Named types are identified by project, module and name, so moving a type to
                // another module changes every signature that refers to it.
                return "UDT:" + udt.ProjectName + "." + udt.ModuleName + "." + udt.Name;
            }

            if (type is VBAEnumType enumType)
            {
                return "Enum:" + enumType.ProjectName + "." + enumType.ModuleName + "." + enumType.Name;
            }

            if (type is VBAClassType cls)
            {
                return "Class:" + cls.ProjectName + "." + cls.ModuleName;
            }

            if (type is VBAArrayType arr)
            {
                // Arrays render recursively with their rank; for example, a two-dimensional Long
                // array becomes "Array:<element signature>:2".
                return $"Array:{TypeSignature(arr.ElementType)}:{arr.Rank}";
            }

            return $"{type.Kind}:{type.Name}";
        }

        private static string Hash(string canonicalText)
        {
            // A new SHA256 instance is created on each call, so no hashing state is shared between
            // threads.
            using var sha = SHA256.Create();
            // A null input is hashed as empty text. The 32-byte digest becomes a 44-character
            // Base64 string.
            var bytes = UTF8Encoding.UTF8.GetBytes(canonicalText ?? string.Empty);
            return System.Convert.ToBase64String(sha.ComputeHash(bytes));
        }
    }
}
