using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// One node of a static call graph rooted at a Function/Sub/Property.
    /// A node's children are the callables referenced in that callable's
    /// body.
    /// </summary>
    public class VBACallGraphNode
    {
        public string ProjectName { get; set; } = string.Empty;
        public string ModuleName { get; set; } = string.Empty;
        public string SymbolName { get; set; } = string.Empty;
        public VBASymbolType SymbolType { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        /// <summary>
        /// Trimmed source text of the source line where this
        /// call site or declaration occurs.
        /// </summary>
        public string LineText { get; set; } = string.Empty;
        /// <summary>
        /// True when this callable already appears on the current root-anchored
        /// path -- expanding it further would not terminate a cyclic graph.
        /// </summary>
        public bool IsRecursive { get; set; }
        public List<VBACallGraphNode> Children { get; } = new List<VBACallGraphNode>();

        public override string ToString()
        {
            return $"{ProjectName}.{ModuleName}.{SymbolName}({Line})" + (IsRecursive ? " [recursive]" : string.Empty);
        }
    }

    /// <summary>
    /// Builds a static call graph over <see cref="VBACodeCache"/>.
    /// A Function/Sub/Property call site is an Identifier (or keyword) token in
    /// <see cref="VBATokenContext"/> that is not preceded by a '.'
    /// member access and does not name a local of the enclosing callable.
    /// </summary>
    public static class VBACallGraphBuilder
    {
        private const int MaxNodes = 4000;
        private const int MaxDepth = 64;

        /// <summary>
        /// Call graph rooted at the first callable whose name matches
        /// <paramref name="symbolName"/>, optionally restricted to a module
        /// and a project.
        /// </summary>
        /// <param name="moduleName">
        /// Optional filter: the module the root callable must be declared in.
        /// Ignored when null/empty.
        /// </param>
        public static VBACallGraphNode? BuildCallGraph(VBACodeCache cache, string? projectName, string? moduleName, string? symbolName, bool includeAddins = true)
        {
            if (cache == null) throw new ArgumentNullException(nameof(cache));
            if (string.IsNullOrWhiteSpace(symbolName)) return null;

            var callables = CollectCallableSymbols(cache, includeAddins);
            // The first match in module enumeration order becomes the root; with filters left
            // empty, a name shared by several modules or projects resolves to whichever is
            // enumerated first.
            var root = callables.FirstOrDefault(s =>
                s.Name.Equals(symbolName, StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(moduleName) || s.ModuleName.Equals(moduleName, StringComparison.OrdinalIgnoreCase))
                && (string.IsNullOrEmpty(projectName) || s.ProjectName.Equals(projectName, StringComparison.OrdinalIgnoreCase)));

            return root == null ? null : BuildCallGraph(cache, callables, root);
        }

        /// <summary>
        /// Builds the graph rooted at whichever Function/Sub/Property the
        /// cursor (projectName/moduleName/line) sits inside.
        /// Positional lookup needs SymbolInfo.EndLine; returns null if the
        /// line is out of range or no callable contains it.
        /// </summary>
        public static VBACallGraphNode? BuildCallGraphAtLocation(VBACodeCache cache, string? projectName, string moduleName, int line, bool includeAddins = true)
        {
            if (cache == null) throw new ArgumentNullException(nameof(cache));
            if (line <= 0 || string.IsNullOrEmpty(moduleName)) return null;

            var callables = CollectCallableSymbols(cache, includeAddins);
            // Callables with no EndLine cannot be matched by position. If ranges overlap, the
            // first one in collection order wins.
            var root = callables.FirstOrDefault(s =>
                s.EndLine > 0
                && s.ModuleName.Equals(moduleName, StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(projectName) || s.ProjectName.Equals(projectName, StringComparison.OrdinalIgnoreCase))
                && line >= s.Line && line <= s.EndLine);

            return root == null ? null : BuildCallGraph(cache, callables, root);
        }

        private static VBACallGraphNode BuildCallGraph(VBACodeCache cache, List<VBASymbolInfo> callables, VBASymbolInfo root)
        {
            var rootModule = FindModule(cache, root.ProjectName, root.ModuleName);
            // A missing module or empty source gives an empty array, so LineText falls back to
            // empty instead of throwing.
            var rootLines = SplitLines(rootModule?.SourceCode);
            int rootZeroBased = root.Line - 1;
            var rootNode = new VBACallGraphNode
            {
                ProjectName = root.ProjectName,
                ModuleName = root.ModuleName,
                SymbolName = root.Name,
                SymbolType = root.SymbolType,
                Line = root.Line,
                Column = 0,
                LineText = rootZeroBased >= 0 && rootZeroBased < rootLines.Length ? rootLines[rootZeroBased].Trim() : string.Empty
            };

            int nodeCount = 1;
            // The root is on the path from the start, so a direct self-call from the root is
            // marked recursive instead of expanded again.
            var path = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { CallableKey(root) };
            ExpandCalls(cache, callables, root, rootNode, path, depth: 0, ref nodeCount);
            return rootNode;
        }

        /// <summary>
        /// Resolves which callable a referenced identifier refers to:
        /// a candidate declared in the caller's own module and project wins;
        /// otherwise non-Private candidates from any module are preferred,
        /// falling back to all candidates of that name.
        /// </summary>
        private static VBASymbolInfo? ResolveCallee(List<VBASymbolInfo> callables, string name, string callerModule, string callerProject)
        {
            var byName = callables.Where(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (byName.Count == 0) return null;

            var sameModule = byName.Where(s => s.ModuleName.Equals(callerModule, StringComparison.OrdinalIgnoreCase)
                && s.ProjectName.Equals(callerProject, StringComparison.OrdinalIgnoreCase)).ToList();
            if (sameModule.Count > 0) return PreferGetVariant(sameModule);

            // Only a literal "Private" modifier excludes a candidate; if every candidate is
            // Private, the fallback still picks one so the call is not lost.
            var publicAnywhere = byName.Where(s => !s.Modifiers.Contains("Private")).ToList();
            return PreferGetVariant(publicAnywhere.Count > 0 ? publicAnywhere : byName);
        }

        /// <summary>
        /// Property Let/Set paired with a same-named Property Get is the
        /// same logical callee for graph purposes. Prefer any candidate that
        /// is not a Let/Set; otherwise take the first one.
        /// </summary>
        private static VBASymbolInfo? PreferGetVariant(List<VBASymbolInfo> candidates)
        {
            // candidates is never empty at either call site, so indexing [0] cannot fail; the
            // choice among several non-Let/Set candidates is simply list order.
            return candidates.FirstOrDefault(s => s.PropertyKind != "Let" && s.PropertyKind != "Set") ?? candidates[0];
        }

        private static HashSet<string> CollectLocalNames(VBACodeModule module, VBASymbolInfo owner)
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (module.Symbols == null) return names;
            foreach (var sym in module.Symbols)
            {
                if (sym.SymbolType == VBASymbolType.Variable
                    || sym.SymbolType == VBASymbolType.Parameter
                    || sym.SymbolType == VBASymbolType.Constant)
                {
                    // Only declarations scoped directly to this callable are its locals.
                    if (sym.Scope.Equals(owner.Name, StringComparison.OrdinalIgnoreCase))
                        names.Add(sym.Name);
                }
            }
            return names;
        }

        private static void ExpandCalls(
            VBACodeCache cache,
            List<VBASymbolInfo> callables,
            VBASymbolInfo owner,
            VBACallGraphNode ownerNode,
            HashSet<string> path,
            int depth,
            ref int nodeCount)
        {
            // Both caps keep deep or wide graphs bounded: MaxDepth limits the chain length below
            // the root, MaxNodes the total number of nodes including the root.
            if (nodeCount >= MaxNodes || depth >= MaxDepth) return;

            var module = FindModule(cache, owner.ProjectName, owner.ModuleName);
            var tokenContexts = module?.TokenContexts;
            if (tokenContexts == null || tokenContexts.Count == 0) return;

            // Falls back to the declaration line when EndLine is not set, which leaves the body
            // empty instead of scanning to the end of the module.
            int endLine = owner.EndLine > 0 ? owner.EndLine : owner.Line;
            var lines = SplitLines(module!.SourceCode);
            var localNames = CollectLocalNames(module, owner);

            for (int i = 0; i < tokenContexts.Count; i++)
            {
                var tok = tokenContexts[i];
                // Only tokens strictly after the declaration line count, so the callable's own
                // header (its name and parameter list) never yields a call site. When EndLine is
                // unknown, endLine equals Line and the range is empty, so no children are found.
                if (tok.Line <= owner.Line || tok.Line > endLine) continue;
                if (tok.Category != VBATokenCategory.Identifier && tok.Category != VBATokenCategory.Keyword) continue; // Name, Text, ... are lexed as keywords

                var prev = PreviousSignificantToken(tokenContexts, i);
                if (prev.HasValue && prev.Value.Category == VBATokenCategory.Punctuation && prev.Value.Text == ".") continue; // member access, not an unqualified reference
                // An identifier that names a local, parameter or constant of this callable shadows
                // any same-named callable and is not a call.
                if (localNames.Contains(tok.Text)) continue;
                var next = NextSignificantToken(tokenContexts, i);
                bool isFunctionSelfReference = (owner.SymbolType == VBASymbolType.Function || (owner.SymbolType == VBASymbolType.Property && owner.PropertyKind != "Let" && owner.PropertyKind != "Set"))
                    && tok.Text.Equals(owner.Name, StringComparison.OrdinalIgnoreCase);
                // A Function or Property Get naming itself without a following "(" is treated as a
                // result assignment and skipped; "Foo(1)" still counts as a self-call and is later
                // marked recursive.
                if (isFunctionSelfReference && !(next.HasValue && next.Value.Text == "(")) continue; // Function results are often assigned as "Foo = value".

                var callee = ResolveCallee(callables, tok.Text, owner.ModuleName, owner.ProjectName);
                if (callee == null) continue;

                // This check sits after callee resolution so unresolved identifiers never stop the
                // scan; once the cap is hit, every remaining call site of this callable and its
                // ancestors is dropped.
                if (nodeCount >= MaxNodes) return;

                string calleeKey = CallableKey(callee);
                // path holds only the callables on the current root-to-node chain, not every
                // visited one, so a callee reached from two sibling branches is expanded under
                // both; only a true cycle is cut.
                bool recursive = path.Contains(calleeKey);

                int zeroBased = tok.Line - 1;
                var callNode = new VBACallGraphNode
                {
                    ProjectName = owner.ProjectName,
                    ModuleName = owner.ModuleName,
                    SymbolName = callee.Name,
                    SymbolType = callee.SymbolType,
                    Line = tok.Line,
                    Column = tok.Column + 1,
                    LineText = zeroBased >= 0 && zeroBased < lines.Length ? lines[zeroBased].Trim() : string.Empty,
                    IsRecursive = recursive
                };
                ownerNode.Children.Add(callNode);
                nodeCount++;

                if (!recursive)
                {
                    // Add before recursing and remove after, so the set always matches the current
                    // chain; skipping the Remove would mark later, unrelated siblings as
                    // recursive.
                    path.Add(calleeKey);
                    ExpandCalls(cache, callables, callee, callNode, path, depth + 1, ref nodeCount);
                    path.Remove(calleeKey);
                }
            }
        }

        private static List<VBASymbolInfo> CollectCallableSymbols(VBACodeCache cache, bool includeAddins)
        {
            var result = new List<VBASymbolInfo>();
            foreach (var module in cache.GetAllModules())
            {
                if (!includeAddins && module.IsFromAddin) continue;
                if (module.Symbols == null) continue;
                foreach (var sym in module.Symbols)
                {
                    if (sym.SymbolType == VBASymbolType.Function
                        || sym.SymbolType == VBASymbolType.Sub
                        || sym.SymbolType == VBASymbolType.Property)
                    {
                        result.Add(sym);
                    }
                }
            }
            return result;
        }

        private static VBACodeModule? FindModule(VBACodeCache cache, string projectName, string moduleName)
        {
            foreach (var module in cache.GetAllModules())
            {
                if (module.ProjectName.Equals(projectName, StringComparison.OrdinalIgnoreCase)
                    && module.Name.Equals(moduleName, StringComparison.OrdinalIgnoreCase))
                {
                    return module;
                }
            }
            return null;
        }

        private static VBATokenContext? NextSignificantToken(List<VBATokenContext> tokens, int index)
        {
            for (int i = index + 1; i < tokens.Count; i++)
            {
                var t = tokens[i];
                if (t.Category == VBATokenCategory.Whitespace || t.Category == VBATokenCategory.Comment) continue;
                return t;
            }
            return null;
        }

        private static VBATokenContext? PreviousSignificantToken(List<VBATokenContext> tokens, int index)
        {
            for (int i = index - 1; i >= 0; i--)
            {
                var t = tokens[i];
                if (t.Category == VBATokenCategory.Whitespace || t.Category == VBATokenCategory.Comment) continue;
                return t;
            }
            return null;
        }

        private static string CallableKey(VBASymbolInfo symbol)
        {
            // Property Get/Let/Set of one name share this key, so they count as one callable for
            // recursion detection.
            return symbol.ProjectName + "::" + symbol.ModuleName + "::" + symbol.Name;
        }

        private static string[] SplitLines(string? sourceCode)
        {
            if (string.IsNullOrEmpty(sourceCode)) return Array.Empty<string>();
            // All three line-ending forms are split so line numbers stay aligned whatever the file
            // uses; "\r\n" is listed first so it is not split into two breaks.
            return sourceCode.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
        }
    }
}
