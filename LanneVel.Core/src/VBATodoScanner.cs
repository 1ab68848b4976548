using System;
using System.Collections.Generic;
using System.Linq;
using LanneVel.Core;

namespace LanneVel.Core
{
    /// <summary>
    /// One "TODO"-style comment found in a VBA module.
    /// </summary>
    public class VBATodoItem
    {
        public string ProjectName { get; set; } = string.Empty;
        public string ModuleName { get; set; } = string.Empty;
        public int Line { get; set; }
        public int Column { get; set; }
        /// <summary>The marker text matched, e.g. "TODO" or "FIXME" (case preserved from search needle list).</summary>
        public string Marker { get; set; } = string.Empty;
        /// <summary>Full comment text (single line; VBA comments don't span lines).</summary>
        public string CommentText { get; set; } = string.Empty;
        /// <summary>Name of the enclosing procedure, or null if comment is module-level.</summary>
        public string ProcedureName { get; set; }
        /// <summary>Symbol type of the enclosing procedure.</summary>
        public VBASymbolType? ProcedureKind { get; set; }

        public override string ToString()
        {
            return string.Format("{0}.{1}({2},{3}): {4}", ProjectName, ModuleName, Line, Column, CommentText);
        }
    }

    /// <summary>
    /// Scans the comment/remark tokens of every cached module for one or more
    /// marker words and reports the findings as to-do items.
    /// </summary>
    public static class VBATodoScanner
    {
        /// <summary>
        /// Find all comments containing one of <paramref name="markers"/> (case-insensitive,
        /// whole-word match — "TODO" must not match "TODOLIST").
        /// </summary>
        public static List<VBATodoItem> FindTodos(VBACodeCache cache, IReadOnlyList<string> markers,
                                                  bool includeAddins = true)
        {
            if (cache == null) throw new ArgumentNullException(nameof(cache));

            var results = new List<VBATodoItem>();
            // Blank and whitespace-only markers are dropped, the rest are trimmed, and
            // case-insensitive duplicates collapse to the first spelling. With no markers left, an
            // empty list is returned without touching the cache.
            var needles = (markers ?? Array.Empty<string>())
                .Where(m => !string.IsNullOrWhiteSpace(m))
                .Select(m => m.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
            if (needles.Count == 0) return results;

            foreach (var module in cache.GetAllModules())
            {
                // Add-in modules are skipped only when the caller opts out, because they are
                // included by default.
                if (!includeAddins && module.IsFromAddin) continue;

                var tokens = module.TokenContexts;
                if (tokens == null || tokens.Count == 0) continue;

                foreach (var tok in tokens)
                {
                    // Only tokens classified as Comment are searched. A marker inside a string
                    // literal or an identifier is never reported.
                    if (tok.Category != VBATokenCategory.Comment || string.IsNullOrEmpty(tok.Text)) continue;

                    string matched = FindFirstMarker(tok.Text, needles);
                    if (matched == null) continue;

                    // A comment outside every procedure gives a null enclosing symbol, so
                    // ProcedureName and ProcedureKind stay null.
                    var enclosing = VBAProcedureLocator.FindContainingProcedure(module.Symbols, tok.Line);

                    results.Add(new VBATodoItem
                    {
                        ProjectName = module.ProjectName,
                        ModuleName = module.Name,
                        Line = tok.Line,
                        Column = tok.Column + 1,
                        Marker = matched,
                        CommentText = tok.Text.Trim(),
                        ProcedureName = enclosing?.Name,
                        ProcedureKind = enclosing?.SymbolType
                    });
                }
            }

            // The results are sorted by project, then module, then line, and equal lines keep
            // their scan order. Column is not a sort key, and project and module names compare
            // case-insensitively.
            return results
                .OrderBy(r => r.ProjectName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.ModuleName, StringComparer.OrdinalIgnoreCase)
                .ThenBy(r => r.Line)
                .ToList();
        }

        private static string FindFirstMarker(string commentText, List<string> markers)
        {
            string found = null;
            int bestPos = int.MaxValue;

            foreach (var marker in markers)
            {
                int search = commentText.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
                while (search >= 0)
                {
                    bool boundaryLeft = search == 0 || !char.IsLetterOrDigit(commentText[search - 1]);
                    int end = search + marker.Length;
                    bool boundaryRight = end >= commentText.Length || !char.IsLetterOrDigit(commentText[end]);
                    if (boundaryLeft && boundaryRight)
                    {
                        if (search < bestPos)
                        {
                            bestPos = search;
                            found = marker;
                        }
                        // Only the first whole-word hit of each marker matters, because later hits
                        // can only sit further right.
                        break;
                    }
                    search = commentText.IndexOf(marker, search + 1, StringComparison.OrdinalIgnoreCase);
                }
            }

            return found;
        }
    }
}
