using System;
using System.Collections.Generic;
using System.Linq;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Resolves identifiers to bound symbols and enumerates symbol occurrences for reference
    /// and rename providers. Cross-module public symbols are resolved through the project
    /// scope, while local and procedure-scoped symbols are resolved through their module.
    /// </summary>
    public static class VBASymbolResolver
    {
        /// <summary>
        /// Fixed search order used by FindEnclosingProcedure. The first kind that matches becomes
        /// the fallback.
        /// </summary>
        private static readonly ProcedureKind[] AllProcedureKinds = new[]
        {
            ProcedureKind.Sub,
            ProcedureKind.Function,
            ProcedureKind.PropertyGet,
            ProcedureKind.PropertyLet,
            ProcedureKind.PropertySet,
        };

        /// <summary>
        /// Resolves the identifier at the cursor to a bound symbol: the enclosing procedure's
        /// local scope first, then the module scope, then any public symbol in other modules
        /// via the project scope.
        /// </summary>
        public static VBABoundSymbol ResolveAtCursor(VBAProjectSemanticModel projectModel,
            string moduleName, string procedureName, int line, string identifierText)
        {
            if (projectModel == null || string.IsNullOrEmpty(identifierText))
                return null;

            // An unknown module name returns null rather than searching other modules.
            VBAModuleScope moduleScope = projectModel.GetModule(moduleName)?.ModuleScope;
            if (moduleScope == null)
                return null;

            // 1. Procedure-local scope.
            if (!string.IsNullOrEmpty(procedureName))
            {
                VBAProcedureScope procedureScope = FindEnclosingProcedure(moduleScope, procedureName, line);
                VBABoundSymbol local = procedureScope?.FindLocal(identifierText);
                if (local != null)
                    return local;
            }

            // 2. Module scope.
            VBABoundSymbol moduleSymbol = moduleScope.FindLocal(identifierText);
            if (moduleSymbol != null)
                return moduleSymbol;

            // 3. Cross-module public symbol via the project scope.
            return FindInOtherModules(projectModel, moduleScope, identifierText);
        }

        /// <summary>
        /// Property procedures can share a name, so the line decides between them. If none spans
        /// the line, the first match in Sub, Function, Get, Let, Set order is returned.
        /// </summary>
        internal static VBAProcedureScope FindEnclosingProcedure(VBAModuleScope moduleScope, string procedureName, int line)
        {
            VBAProcedureScope fallback = null;
            foreach (ProcedureKind kind in AllProcedureKinds)
            {
                VBAProcedureScope scope = moduleScope.FindProcedure(procedureName, kind);
                if (scope == null)
                    continue;

                if (fallback == null)
                    fallback = scope;
                VBASymbolInfo source = scope.SourceSymbol;
                // An EndLine of 0 or less means the end is not known, so any line at or after the
                // start matches.
                if (source != null && line >= source.Line && (source.EndLine <= 0 || line <= source.EndLine))
                    return scope;
            }

            return fallback;
        }

        private static VBABoundSymbol FindInOtherModules(VBAProjectSemanticModel projectModel,
            VBAModuleScope currentModule, string identifierText)
        {
            if (projectModel.ProjectScope == null)
                return null;

            foreach (VBAModuleScope otherModule in projectModel.ProjectScope.Modules.Values)
            {
                if (ReferenceEquals(otherModule, currentModule))
                    continue;

                VBABoundSymbol symbol = otherModule.FindLocal(identifierText);
                // Private and procedure-local symbols cannot be seen from other modules. The first
                // visible match in dictionary order wins.
                if (symbol != null && symbol.Visibility != VBASymbolVisibility.Private && symbol.Visibility != VBASymbolVisibility.Local)
                    return symbol;
            }

            return null;
        }

        /// <summary>
        /// Every occurrence of a symbol across the workspace: the declaration site plus every
        /// recorded read, write, or reference.
        /// </summary>
        public static IReadOnlyList<VBASymbolOccurrence> FindOccurrences(VBAProjectSemanticModel projectModel, VBABoundSymbol symbol)
        {
            var occurrences = new List<VBASymbolOccurrence>();
            if (projectModel == null || symbol == null)
                return occurrences;

            string declaringModuleName = symbol.DeclaringScope?.FindEnclosingModuleName();
            if (symbol.SourceSymbol != null && declaringModuleName != null)
            {
                occurrences.Add(new VBASymbolOccurrence(declaringModuleName,
                    symbol.SourceSymbol.Line, symbol.SourceSymbol.Column + 1, true));
            }

            foreach (KeyValuePair<string, VBAModuleSemanticModel> entry in projectModel.Modules)
            {
                foreach (VBASymbolReference reference in entry.Value.References)
                {
                    // References are matched by object identity, not by name, so same-named
                    // symbols in other scopes are kept apart. A place is listed once, though a
                    // ByRef argument there is both read and written.
                    if (ReferenceEquals(reference.Symbol, symbol) && !occurrences.Any(o => o.ModuleName == entry.Key
                            && o.Line == reference.Line && o.Column == reference.Column + 1))
                        occurrences.Add(new VBASymbolOccurrence(entry.Key, reference.Line, reference.Column + 1, false));
                }
            }

            return occurrences;
        }

        /// <summary>
        /// Case-only-different references to another data symbol whose name collides
        /// (case-insensitively) with <paramref name="newName"/>, for the
        /// "Global Name Casing Unification" rename option.
        /// </summary>
        public static IReadOnlyList<VBASymbolOccurrence> FindGlobalCasingUnificationOccurrences(
            VBAProjectSemanticModel projectModel, VBABoundSymbol symbol, string newName)
        {
            var occurrences = new List<VBASymbolOccurrence>();
            if (projectModel?.ProjectScope == null || symbol == null || string.IsNullOrEmpty(newName))
                return occurrences;

            if (!IsDataSymbol(symbol.Kind))
                return occurrences;

            foreach (VBABoundSymbol candidate in EnumerateDataSymbols(projectModel.ProjectScope))
            {
                if (ReferenceEquals(candidate, symbol) || !IsDataSymbol(candidate.Kind))
                    continue;

                // Only names that match case-insensitively but differ in case are kept. For
                // example, renaming to "Count" matches "count" but not "Count" or "Total".
                if (!candidate.Name.Equals(newName, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (candidate.Name.Equals(newName, StringComparison.Ordinal))
                    continue;

                occurrences.AddRange(FindOccurrences(projectModel, candidate));
            }

            return occurrences;
        }

        private static bool IsDataSymbol(VBASymbolType kind)
            => kind == VBASymbolType.Variable || kind == VBASymbolType.Constant;

        private static IEnumerable<VBABoundSymbol> EnumerateDataSymbols(VBAProjectScope projectScope)
        {
            foreach (VBAModuleScope module in projectScope.Modules.Values)
            {
                foreach (VBABoundSymbol symbol in module.Symbols.Values)
                {
                    if (IsDataSymbol(symbol.Kind))
                        yield return symbol;
                }

                foreach (VBAProcedureScope procedure in module.Procedures.Values)
                {
                    foreach (VBABoundSymbol symbol in procedure.Symbols.Values)
                    {
                        if (IsDataSymbol(symbol.Kind))
                            yield return symbol;
                    }
                }
            }
        }
    }
}
