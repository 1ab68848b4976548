using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Extracts contiguous comment lines that appear immediately above a procedure declaration.
    /// </summary>
    public static class VBAProcedureCommentExtractor
    {
        /// <summary>
        /// Return the comment text (without the leading apostrophe and one optional space
        /// after it) for every consecutive comment line directly preceding the declaration
        /// on <paramref name="declarationLine"/> (1-based), joined with <c>\n</c>. Returns
        /// <c>null</c> when the declaration has no leading comment block or the line is
        /// invalid for the supplied source.
        /// </summary>
        public static string? ExtractLeadingComment(string? sourceCode, int declarationLine, int maxLength)
        {
            // Line 1 has no line above it, so it can never have a leading comment.
            if (string.IsNullOrEmpty(sourceCode) || declarationLine <= 1)
            {
                return null;
            }

            var lines = SplitLines(sourceCode!);
            // Index of the line just above the declaration: for declaration line 5 this is index
            // 3, which is line 4.
            int zeroBased = declarationLine - 2;
            // A declaration line past the end of the source yields null instead of an exception.
            if (zeroBased < 0 || zeroBased >= lines.Length)
            {
                return null;
            }

            var collected = new List<string>();
            for (; zeroBased >= 0; zeroBased--)
            {
                string trimmed = lines[zeroBased].TrimStart();
                // Any line that is not a comment ends the block, including a blank line, so a
                // comment cut off by an empty line is not picked up.
                if (!trimmed.StartsWith("'", System.StringComparison.Ordinal))
                {
                    break;
                }

                string text = trimmed.Substring(1);
                if (text.Length > 0 && text[0] == ' ')
                {
                    text = text.Substring(1);
                }

                // The scan goes upward, so inserting at the front keeps the lines in source order.
                collected.Insert(0, text);
            }

            if (collected.Count == 0)
            {
                return null;
            }

            return Truncate(string.Join("\n", collected), maxLength);
        }

        private static string Truncate(string text, int maxLength)
        {
            // A zero or negative maximum means no limit.
            if (maxLength <= 0 || text.Length <= maxLength)
            {
                return text;
            }

            // Trailing whitespace is trimmed before the ellipsis, so the result can be shorter
            // than maxLength plus one.
            return text.Substring(0, maxLength).TrimEnd() + "…";
        }

        private static string[] SplitLines(string sourceCode)
        {
            // "\r\n" comes first so a Windows line ending splits once, not into an extra empty
            // line.
            return sourceCode.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
        }
    }
}
