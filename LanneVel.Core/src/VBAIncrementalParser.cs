using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Result of a successful single-procedure incremental update.
    /// </summary>
    public sealed class VBAIncrementalUpdate
    {
        /// <summary>
        /// The complete replacement symbol list for the module.
        /// </summary>
        public List<VBASymbolInfo> Symbols { get; internal set; }

        /// <summary>
        /// The complete replacement token context list for the module.
        /// </summary>
        public List<VBATokenContext> TokenContexts { get; internal set; }

        /// <summary>
        /// The complete replacement With-block list for the module.
        /// </summary>
        public List<VBAWithBlockInfo> WithBlocks { get; internal set; }

        /// <summary>
        /// One-based line of the changed procedure signature line.
        /// </summary>
        public int ProcedureStartLine { get; internal set; }

        /// <summary>
        /// One-based line of the changed procedure's End line in the new module.
        /// </summary>
        public int NewProcedureEndLine { get; internal set; }

        /// <summary>
        /// Net line difference between the new and cached module source.
        /// </summary>
        public int LineDelta { get; internal set; }
    }

    /// <summary>
    /// Reports why an incremental update was not safe.
    /// </summary>
    public sealed class VBAIncrementalRejection
    {
        /// <summary>
        /// Name of the procedure whose fragment was being reparsed, when known.
        /// </summary>
        public string ProcedureName { get; internal set; }

        /// <summary>
        /// Parse errors from the isolated fragment.
        /// </summary>
        public List<VBAError> Errors { get; internal set; }
    }

    /// <summary>
    /// Incremental reparsing of a single edited VBA procedure.
    ///
    /// It locates the one procedure that an edit touched, re-runs the parser on
    /// that fragment, and splices the fragment's symbols, tokens and With-blocks
    /// back into the cached module. Lines, offsets, and token indexes after the
    /// fragment are shifted arithmetically instead of re-derived.
    ///
    /// Anything that cannot be proven local is rejected and the caller must run
    /// a full parse.
    /// </summary>
    public static class VBAIncrementalParser
    {
        /// <summary>
        /// Attempts an incremental update of <paramref name="cachedModule"/> from
        /// <paramref name="newSource"/>.
        /// </summary>
        public static bool TryIncrementalUpdate(VBACodeModule cachedModule, string newSource, VBAParser parser, TimeSpan timeout, out VBAIncrementalUpdate update)
        {
            VBAIncrementalRejection unused;
            return TryIncrementalUpdate(cachedModule, newSource, parser, timeout, out update, out unused);
        }

        /// <summary>
        /// Attempts an incremental update of <paramref name="cachedModule"/> from
        /// <paramref name="newSource"/>. Returns true when the module was spliced
        /// locally; returns false without modifying anything otherwise.
        /// </summary>
        public static bool TryIncrementalUpdate(VBACodeModule cachedModule, string newSource, VBAParser parser, TimeSpan timeout, out VBAIncrementalUpdate update, out VBAIncrementalRejection rejection)
        {
            update = null;
            rejection = null;
            if (cachedModule == null || parser == null || newSource == null)
            {
                return false;
            }

            if (cachedModule.IsTimedOut
                || cachedModule.SourceCode == null
                || cachedModule.Symbols == null
                || cachedModule.TokenContexts == null
                || cachedModule.WithBlocks == null
                || cachedModule.ParseResult == null
                || cachedModule.ParseResult.ParseTree == null)
            {
                return false;
            }

            string oldSource = cachedModule.SourceCode;
            // Both sources are split on '\n' with a trailing '\r' dropped, so CRLF and LF texts
            // compare line for line. Each list ends with whatever follows the last '\n', so a
            // source ending in a newline has an empty last line.
            List<string> oldLines = SplitLines(oldSource, out List<int> oldStarts);
            List<string> newLines = SplitLines(newSource, out List<int> newStarts);
            int oldLineCount = oldLines.Count;
            int newLineCount = newLines.Count;

            // A preprocessor directive changes #If/#Else activity for everything
            // after it in the module, so its effect cannot be isolated to a
            // fragment even when the directive sits inside a procedure.
            if (ContainsPreprocessorDirective(oldLines) || ContainsPreprocessorDirective(newLines))
            {
                return false;
            }

            // Single contiguous edit: P = common prefix, S = common suffix in
            // lines. The edited region old[P..oldLineCount-S) is replaced by
            // new[P..newLineCount-S).
            int p = 0;
            // The prefix and suffix scans use ordinal comparison, so a change in case or
            // whitespace alone still counts as an edited line.
            while (p < oldLineCount && p < newLineCount && string.Equals(oldLines[p], newLines[p], StringComparison.Ordinal))
            {
                p++;
            }

            int suffix = 0;
            // Capping the suffix at count minus p stops it from overlapping the prefix. For old
            // lines "A,X,A" and new lines "A,A", p is 1 and the suffix is 1, not 2.
            while (suffix < oldLineCount - p && suffix < newLineCount - p
                && string.Equals(oldLines[oldLineCount - 1 - suffix], newLines[newLineCount - 1 - suffix], StringComparison.Ordinal))
            {
                suffix++;
            }

            if (p == oldLineCount && p == newLineCount)
            {
                // Source is unchanged; callers should not even reach here.
                return false;
            }

            // When the edit only inserts lines, oldEditEnd comes out below oldEditStart. For
            // example, with 10 old lines, p of 4 and a suffix of 6, start is 5 and end is 4.
            int oldEditStart = p + 1;                 // 1-based first changed old line
            int oldEditEnd = oldLineCount - suffix;   // 1-based last changed old line
            int lineDelta = newLineCount - oldLineCount;

            // The edited region must lie wholly inside exactly one procedure.
            VBASymbolInfo proc = null;
            foreach (VBASymbolInfo symbol in cachedModule.Symbols)
            {
                if (!IsProcedureSymbol(symbol))
                {
                    continue;
                }

                // Procedures whose line range is missing or runs past the cached source are
                // skipped, so the oldLines lookups further down stay in range.
                if (symbol.Line < 1 || symbol.EndLine < symbol.Line || symbol.EndLine > oldLineCount)
                {
                    continue;
                }

                // A pure insertion lands after old line p. It counts as inside the procedure only
                // when p is at or after the signature line and before the End line, so an
                // insertion just after End Sub is not taken.
                bool containsRegion = oldEditEnd >= oldEditStart
                    ? symbol.Line <= oldEditStart && oldEditEnd <= symbol.EndLine
                    : symbol.Line <= p && p < symbol.EndLine;
                if (containsRegion)
                {
                    // A region covered by two procedure symbols is ambiguous, so the update is
                    // rejected.
                    if (proc != null)
                    {
                        return false;
                    }

                    proc = symbol;
                }
            }

            // An edit outside every procedure (Option lines, module declarations,
            // lines between procedures) falls back to a full parse.
            if (proc == null)
            {
                return false;
            }

            // A line continuation into the signature line or out of the End line
            // would join the procedure to code outside the fragment.
            if (proc.Line >= 2 && EndsWithLineContinuation(oldLines[proc.Line - 2]))
            {
                return false;
            }

            if (EndsWithLineContinuation(oldLines[proc.EndLine - 1]))
            {
                return false;
            }

            int fragmentStart = proc.Line;
            // The End line shifts by the whole lineDelta because the edit lies inside the
            // procedure. Old lines 10–20 with three lines inserted give new lines 10–23.
            int fragmentEnd = proc.EndLine + lineDelta;
            if (fragmentEnd < fragmentStart || fragmentEnd > newLineCount)
            {
                return false;
            }

            // The procedure's End statement must still end its own line.
            if (EndsWithLineContinuation(newLines[fragmentEnd - 1]))
            {
                return false;
            }

            int newProcEndLine = fragmentEnd;

            // The first old line after the procedure that holds a token. The
            // fragment extends up to the line before it, shifted by lineDelta.
            int firstAfterLine = oldLineCount + 1;
            foreach (VBATokenContext context in cachedModule.TokenContexts)
            {
                if (context.Line > proc.EndLine)
                {
                    firstAfterLine = context.Line;
                    break;
                }
            }
            // The fragment ends on the line before the next token, moved into new-source
            // numbering. If no tokens follow, it runs to the end of the source.
            int fragmentLastTokenLine = firstAfterLine - 1 + lineDelta;

            int fragmentStartOffset = newStarts[fragmentStart - 1];
            int fragmentStopOffsetExclusive = fragmentLastTokenLine < newLineCount
                ? newStarts[fragmentLastTokenLine]
                : newSource.Length;
            string fragmentSource = newSource.Substring(fragmentStartOffset, fragmentStopOffsetExclusive - fragmentStartOffset);

            VBAParseResult fragmentResult;
            try
            {
                // The line offset passed in makes the fragment's line numbers come out in module
                // numbering. Character offsets and token indexes still start at zero and are
                // shifted when the tokens are spliced.
                fragmentResult = parser.Parse(fragmentSource, timeout, fragmentStart - 1);
            }
            catch (Exception)
            {
                // Timeout or any other failure falls back to a full parse.
                return false;
            }

            // A rejection object is filled in only for parse errors. Timeouts and exceptions
            // return false with rejection left null.
            if (fragmentResult == null || fragmentResult.IsTimedOut || fragmentResult.HasErrors || fragmentResult.ParseTree == null)
            {
                if (fragmentResult != null && fragmentResult.HasErrors)
                {
                    rejection = new VBAIncrementalRejection
                    {
                        ProcedureName = proc.Name,
                        Errors = fragmentResult.Errors
                    };
                }
                return false;
            }

            VBAModuleExtraction fragmentData = parser.ExtractModuleData(fragmentResult);

            // The fragment must contain exactly the procedure that was edited
            // and must not declare anything at module scope — a module-scope
            // symbol would mean the fragment is not self-contained.
            VBASymbolInfo fragmentProcedure = null;
            foreach (VBASymbolInfo symbol in fragmentData.Symbols)
            {
                if (IsProcedureSymbol(symbol))
                {
                    if (fragmentProcedure != null)
                    {
                        return false;
                    }

                    fragmentProcedure = symbol;
                }
                else if (IsModuleScope(symbol.Scope))
                {
                    return false;
                }
            }

            if (fragmentProcedure == null)
            {
                return false;
            }

            // The reparsed End line has to match the one predicted from lineDelta. Otherwise the
            // procedure's boundaries moved and the splice offsets would not line up.
            if (fragmentProcedure.Line < fragmentStart || fragmentProcedure.EndLine != newProcEndLine)
            {
                return false;
            }

            // Character offset shift for every token behind this procedure.
            int oldFollowingOffset = firstAfterLine <= oldLineCount ? oldStarts[firstAfterLine - 1] : oldSource.Length;
            int charDelta = fragmentStopOffsetExclusive - oldFollowingOffset;

            // The token index shift for later tokens comes from the difference
            // between the fragment's token count and the procedure's old count.
            int tokensBeforeProc = 0;
            int tokensInBodyOld = 0;
            bool oldBodyHoldsSet = false;
            foreach (VBATokenContext context in cachedModule.TokenContexts)
            {
                if (context.Line < proc.Line)
                {
                    tokensBeforeProc++;
                }
                else if (context.Line <= proc.EndLine)
                {
                    tokensInBodyOld++;
                    oldBodyHoldsSet |= context.TokenType == "SET";
                }
            }

            List<VBATokenContext> fragmentTokens = parser.GetTokenContexts(fragmentResult);
            // Old body tokens are counted from the signature line through End, but the fragment
            // also holds tokens from trailing lines before the next token. The delta is right only
            // when those trailing lines hold no tokens, which is true by how firstAfterLine was
            // found.
            int tokenIndexDeltaAfter = fragmentTokens.Count - tokensInBodyOld;

            // The listener's Set inference reads and narrows module-level symbols and other
            // procedures' return types, so a procedure that holds a Set before or after the edit,
            // or whose name or return type changes, is not local.
            if (!string.Equals(fragmentProcedure.Name, proc.Name, StringComparison.Ordinal)
                || !string.Equals(fragmentProcedure.DataType, proc.DataType, StringComparison.Ordinal)
                || oldBodyHoldsSet
                || fragmentTokens.Any(t => t.TokenType == "SET"))
            {
                return false;
            }

            // Only the splice can fail, and it fails before anything is returned, so the cached
            // module is never touched on a false result.
            List<VBASymbolInfo> newSymbols = SpliceSymbols(cachedModule.Symbols, fragmentData.Symbols, proc, lineDelta);
            if (newSymbols == null)
            {
                return false;
            }

            List<VBATokenContext> newTokens = SpliceTokenContexts(
                cachedModule.TokenContexts,
                fragmentTokens,
                proc,
                lineDelta,
                fragmentStartOffset,
                tokensBeforeProc,
                charDelta,
                tokenIndexDeltaAfter);

            List<VBAWithBlockInfo> newWithBlocks = SpliceWithBlocks(cachedModule.WithBlocks, fragmentData.WithBlocks, proc, lineDelta);

            update = new VBAIncrementalUpdate
            {
                Symbols = newSymbols,
                TokenContexts = newTokens,
                WithBlocks = newWithBlocks,
                ProcedureStartLine = proc.Line,
                NewProcedureEndLine = newProcEndLine,
                LineDelta = lineDelta
            };
            return true;
        }

        private static List<VBASymbolInfo> SpliceSymbols(List<VBASymbolInfo> oldSymbols, List<VBASymbolInfo> fragmentSymbols, VBASymbolInfo proc, int lineDelta)
        {
            var result = new List<VBASymbolInfo>(oldSymbols.Count + fragmentSymbols.Count);
            bool spliced = false;
            foreach (VBASymbolInfo symbol in oldSymbols)
            {
                if (symbol.Line < proc.Line)
                {
                    // A module-level symbol whose range overlaps the procedure would be left with
                    // stale line numbers, so the update is rejected.
                    if (symbol.EndLine >= proc.Line)
                    {
                        // A symbol that starts before the procedure but reaches
                        // into it cannot be spliced.
                        return null;
                    }

                    result.Add(symbol);
                }
                else if (symbol.Line <= proc.EndLine)
                {
                    // The fragment's symbols go in once, where the first old symbol inside the
                    // procedure stood, so the list keeps its source order.
                    if (!spliced)
                    {
                        result.AddRange(fragmentSymbols);
                        spliced = true;
                    }
                }
                else
                {
                    if (lineDelta == 0)
                    {
                        result.Add(symbol);
                    }
                    else
                    {
                        // Shifted symbols are cloned so that the cached module's symbols keep
                        // their old lines. An EndLine of zero or less means there is no end and it
                        // is left as is.
                        VBASymbolInfo shifted = symbol.Clone();
                        shifted.Line += lineDelta;
                        if (shifted.EndLine > 0)
                        {
                            shifted.EndLine += lineDelta;
                        }

                        result.Add(shifted);
                    }
                }
            }

            // When no old symbol fell inside the procedure, the fragment's symbols are added at
            // the end.
            if (!spliced)
            {
                result.AddRange(fragmentSymbols);
            }

            return result;
        }

        private static List<VBATokenContext> SpliceTokenContexts(
            List<VBATokenContext> oldTokens,
            List<VBATokenContext> fragmentTokens,
            VBASymbolInfo proc,
            int lineDelta,
            int fragmentStartOffset,
            int tokensBefore,
            int charDelta,
            int tokenIndexDeltaAfter)
        {
            // The fragment tokens are changed in place: their offsets move from fragment-relative
            // to module-relative, and their token indexes continue after the preceding tokens. The
            // caller's fragmentTokens list is changed by this.
            for (int i = 0; i < fragmentTokens.Count; i++)
            {
                VBATokenContext token = fragmentTokens[i];
                token.StartIndex += fragmentStartOffset;
                token.StopIndex += fragmentStartOffset;
                token.TokenIndex += tokensBefore;
                fragmentTokens[i] = token;
            }

            var result = new List<VBATokenContext>(oldTokens.Count + fragmentTokens.Count);
            bool spliced = false;
            foreach (VBATokenContext token in oldTokens)
            {
                if (token.Line < proc.Line)
                {
                    result.Add(token);
                }
                else if (token.Line <= proc.EndLine)
                {
                    if (!spliced)
                    {
                        result.AddRange(fragmentTokens);
                        spliced = true;
                    }
                }
                else
                {
                    // Later tokens are cloned and shifted by line, character and index deltas
                    // rather than reparsed.
                    VBATokenContext shifted = token.Clone();
                    shifted.Line += lineDelta;
                    shifted.StartIndex += charDelta;
                    shifted.StopIndex += charDelta;
                    shifted.TokenIndex += tokenIndexDeltaAfter;
                    result.Add(shifted);
                }
            }

            // When the procedure had no old tokens, the fragment's tokens are appended at the end.
            if (!spliced)
            {
                result.AddRange(fragmentTokens);
            }

            return result;
        }

        private static List<VBAWithBlockInfo> SpliceWithBlocks(List<VBAWithBlockInfo> oldBlocks, List<VBAWithBlockInfo> fragmentBlocks, VBASymbolInfo proc, int lineDelta)
        {
            var result = new List<VBAWithBlockInfo>(oldBlocks.Count + fragmentBlocks.Count);
            bool spliced = false;
            foreach (VBAWithBlockInfo block in oldBlocks)
            {
                // With-blocks are matched by their start line only. Any block starting inside the
                // procedure is replaced by the fragment's blocks.
                if (block.StartLine < proc.Line)
                {
                    result.Add(block);
                }
                else if (block.StartLine <= proc.EndLine)
                {
                    if (!spliced)
                    {
                        result.AddRange(fragmentBlocks);
                        spliced = true;
                    }
                }
                else
                {
                    VBAWithBlockInfo shifted = block.Clone();
                    shifted.StartLine += lineDelta;
                    if (shifted.EndLine > 0)
                    {
                        shifted.EndLine += lineDelta;
                    }

                    result.Add(shifted);
                }
            }

            if (!spliced)
            {
                result.AddRange(fragmentBlocks);
            }

            return result;
        }

        private static bool IsProcedureSymbol(VBASymbolInfo symbol)
        {
            if (symbol == null)
            {
                return false;
            }

            if (symbol.SymbolType != VBASymbolType.Sub
                && symbol.SymbolType != VBASymbolType.Function
                && symbol.SymbolType != VBASymbolType.Property)
            {
                return false;
            }

            // Declare statements carry a "Declare" modifier and are not
            // procedures with a body.
            if (symbol.Modifiers != null && symbol.Modifiers.Contains("Declare"))
            {
                return false;
            }

            // Only module-scope procedures count, which leaves out symbols declared inside a
            // procedure.
            return IsModuleScope(symbol.Scope);
        }

        private static bool IsModuleScope(string scope)
        {
            return string.Equals(scope, "Module", StringComparison.OrdinalIgnoreCase);
        }

        private static bool ContainsPreprocessorDirective(List<string> lines)
        {
            foreach (string line in lines)
            {
                for (int i = 0; i < line.Length; i++)
                {
                    char c = line[i];
                    if (c == ' ' || c == '\t')
                    {
                        continue;
                    }

                    // A '#' as the first non-blank character on any line counts as a directive,
                    // even inside a string continuation, so this may reject more edits than it
                    // needs to.
                    if (c == '#')
                    {
                        return true;
                    }

                    break;
                }
            }

            return false;
        }

        private static bool EndsWithLineContinuation(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return false;
            }

            int end = line.Length - 1;
            while (end >= 0 && (line[end] == ' ' || line[end] == '\t'))
            {
                end--;
            }

            if (end < 0 || line[end] != '_')
            {
                return false;
            }

            // A trailing '_' counts as a continuation only when it stands alone or follows a space
            // or tab, so an identifier such as "x_" does not.
            return end == 0 || line[end - 1] == ' ' || line[end - 1] == '\t';
        }

        private static List<string> SplitLines(string source, out List<int> lineStartOffsets)
        {
            var lines = new List<string>();
            lineStartOffsets = new List<int>();
            int start = 0;
            for (int i = 0; i < source.Length; i++)
            {
                if (source[i] != '\n')
                {
                    continue;
                }

                // The '\r' is dropped only when the line has content before it, so offsets stay on
                // the start of the line.
                int contentEnd = i > start && source[i - 1] == '\r' ? i - 1 : i;
                lineStartOffsets.Add(start);
                lines.Add(source.Substring(start, contentEnd - start));
                start = i + 1;
            }

            lineStartOffsets.Add(start);
            lines.Add(source.Substring(start));
            return lines;
        }
    }
}
