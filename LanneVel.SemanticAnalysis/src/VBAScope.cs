using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A lexical scope in VBA (project / module / procedure / block). Holds bound symbols and forms a
    /// chain toward the enclosing project scope.
    /// </summary>
    public abstract class VBAScope
    {
        private Dictionary<string, VBABoundSymbol> _symbols;

        protected VBAScope(VBAScopeKind kind, string name, VBAScope parent)
        {
            Kind = kind;
            Name = name ?? string.Empty;
            Parent = parent;
        }

        public VBAScopeKind Kind { get; }
        public string Name { get; }
        public VBAScope Parent { get; }

        /// <summary>
        /// A scope with no declarations returns a shared empty dictionary. Callers must never add
        /// to it, because every such scope would see the addition.
        /// </summary>
        public Dictionary<string, VBABoundSymbol> Symbols => _symbols ?? EmptySymbols;

        public void Declare(VBABoundSymbol symbol)
        {
            if (symbol == null || string.IsNullOrEmpty(symbol.Name))
            {
                return;
            }

            // The dictionary is created on first declaration to save memory in the many scopes
            // that hold no symbols.
            _symbols ??= new Dictionary<string, VBABoundSymbol>(System.StringComparer.OrdinalIgnoreCase);
            // Redeclaring a name replaces the earlier symbol. Keys ignore case, so Foo and FOO are
            // the same entry, and the stored key keeps the casing of its first declaration.
            _symbols[symbol.Name] = symbol;
        }

        public VBABoundSymbol FindLocal(string name)
        {
            if (string.IsNullOrEmpty(name) || _symbols == null)
            {
                return null;
            }

            return _symbols.TryGetValue(name, out var result) ? result : null;
        }

        public string FindEnclosingModuleName()
        {
            VBAScope current = this;
            // The loop walks outward to the first Module scope. If the chain has none, for example
            // at project scope, the result is null.
            while (current != null && current.Kind != VBAScopeKind.Module)
            {
                current = current.Parent;
            }
            return current?.Name;
        }

        public override string ToString()
        {
            return $"{Kind} scope '{Name}'";
        }

        private static readonly Dictionary<string, VBABoundSymbol> EmptySymbols =
            new Dictionary<string, VBABoundSymbol>(System.StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Incremental-rebinding statistics for <see cref="VBASemanticAnalyzer.AnalyzeProject"/>.
    /// </summary>
    public readonly struct VBASemanticAnalysisStats
    {
        /// <summary>Modules in the rebuilt project scope.</summary>
        public int TotalModules { get; }
        /// <summary>Modules whose statement-binding result was reused from the cache instead of recomputed.</summary>
        public int ReusedModules { get; }

        public VBASemanticAnalysisStats(int totalModules, int reusedModules)
        {
            TotalModules = totalModules;
            ReusedModules = reusedModules;
        }
    }
}
