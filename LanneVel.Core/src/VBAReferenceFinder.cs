using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// A line+column hit of an identifier across one or more cached VBA modules,
    /// suitable for driving an editor "find references" experience.
    /// </summary>
    public class VBAReferenceInfo
    {
        /// <summary>
        /// The owning project name.
        /// </summary>
        public string ProjectName { get; set; } = string.Empty;

        /// <summary>
        /// The owning module name.
        /// </summary>
        public string ModuleName { get; set; } = string.Empty;

        /// <summary>
        /// 1-based source line of the reference.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// 1-based column of the identifier start on the line.
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// Trimmed source text of the container line.
        /// </summary>
        public string LineText { get; set; } = string.Empty;

        /// <summary>
        /// True when the hit sits on the declaration line of a matching symbol.
        /// </summary>
        public bool IsDeclaration { get; set; }

        /// <summary>
        /// Optional VBASymbolType of the referenced declaration (e.g. Sub, Function,
        /// Variable, Parameter).
        /// </summary>
        public VBASymbolType? Kind { get; set; }

        public override string ToString()
        {
            return $"{ProjectName}.{ModuleName}({Line},{Column}): {LineText}";
        }
    }

    /// <summary>
    /// Utility for "find references" that works against either a single cached
    /// module or a whole project of modules. Reference queries are driven by
    /// the token contexts already produced during module parsing — no
    /// additional lexers are created.
    /// </summary>
    public static class VBAReferenceFinder
    {
        /// <summary>
        /// Find every reference of <paramref name="identifier"/> across all
        /// cached modules.
        /// </summary>
        /// <param name="cache">The cache holding all parsed modules.</param>
        /// <param name="identifier">The identifier to look for (case-insensitive).</param>
        /// <param name="includeAddins">When false, Add-in modules are excluded from the scan.</param>
        public static List<VBAReferenceInfo> FindReferences(VBACodeCache cache, string identifier, bool includeAddins = true)
        {
            if (cache == null)
                throw new ArgumentNullException(nameof(cache));

            var results = new List<VBAReferenceInfo>();

            if (string.IsNullOrWhiteSpace(identifier))
                return results;

            foreach (var module in cache.GetAllModules())
            {
                if (!includeAddins && module.IsFromAddin)
                    continue;

                ScanModule(module, identifier, results);
            }

            // Ordering is fixed after scanning so results do not depend on the order of modules in
            // the cache.
            return results
                .OrderBy(r => r.ProjectName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.ModuleName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.Line)
                .ThenBy(r => r.Column)
                .ToList();
        }

        /// <summary>
        /// Find every reference of <paramref name="identifier"/> across the
        /// supplied modules.
        /// </summary>
        public static List<VBAReferenceInfo> FindReferencesInModules(string identifier, IEnumerable<VBACodeModule> modules)
        {
            if (modules == null)
                throw new ArgumentNullException(nameof(modules));

            var results = new List<VBAReferenceInfo>();

            if (string.IsNullOrWhiteSpace(identifier))
                return results;

            foreach (var module in modules)
            {
                ScanModule(module, identifier, results);
            }

            return results
                .OrderBy(r => r.ProjectName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.ModuleName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.Line)
                .ThenBy(r => r.Column)
                .ToList();
        }

        private static void ScanModule(VBACodeModule module, string identifier, List<VBAReferenceInfo> results)
        {
            // Matching uses the tokens stored at parse time, so a module whose source changed
            // without re-parsing gives stale positions.
            var tokens = module?.TokenContexts;
            if (tokens == null || tokens.Count == 0)
                return;

            HashSet<int>? declarationLines = null;
            string[]? sourceLines = null;

            foreach (var token in tokens)
            {
                // Keywords that VBA lets a program declare as names (Name, Text, Date, ...) are
                // lexed as keywords, so they are matched too.
                if (token.Category != VBATokenCategory.Identifier && token.Category != VBATokenCategory.Keyword)
                    continue;

                if (!string.Equals(token.Text, identifier, StringComparison.OrdinalIgnoreCase))
                    continue;

                // Line splitting and declaration lookup happen only on the first hit, so modules
                // without a match cost nothing extra.
                if (sourceLines == null)
                {
                    sourceLines = SplitLines(module.SourceCode);
                    declarationLines = CollectDeclarationLines(module, identifier);
                }

                int zeroBased = token.Line - 1;
                string lineText = zeroBased >= 0 && zeroBased < sourceLines.Length
                    ? sourceLines[zeroBased].Trim()
                    : string.Empty;

                // Marked by line only: another identifier with the same name on a declaration line
                // also counts as a declaration.
                bool isDecl = declarationLines!.Contains(token.Line);

                results.Add(new VBAReferenceInfo
                {
                    ProjectName = module.ProjectName,
                    ModuleName = module.Name,
                    Line = token.Line,
                    Column = token.Column + 1,
                    LineText = lineText,
                    IsDeclaration = isDecl
                });
            }
        }

        private static HashSet<int> CollectDeclarationLines(VBACodeModule module, string identifier)
        {
            var lines = new HashSet<int>();
            if (module.Symbols == null)
                return lines;

            foreach (var sym in module.Symbols)
            {
                if (string.Equals(sym.Name, identifier, StringComparison.OrdinalIgnoreCase))
                    lines.Add(sym.Line);
            }

            return lines;
        }

        private static string[] SplitLines(string? sourceCode)
        {
            if (string.IsNullOrEmpty(sourceCode))
                return Array.Empty<string>();

            // "\r\n" is listed first so that CRLF endings do not leave empty lines and shift line
            // numbers.
            return sourceCode.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
        }
    }
}
