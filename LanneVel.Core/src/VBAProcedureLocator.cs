using System;
using System.Collections.Generic;

namespace LanneVel.Core
{
    /// <summary>
    /// Utility for locating procedure symbols that contain a given source line.
    /// </summary>
    public static class VBAProcedureLocator
    {
        /// <summary>
        /// Find the procedure symbol whose line range contains the supplied 1-based line.
        /// Only module-scoped procedures with a known end line participate, <c>Declare</c>
        /// statements (which occupy a single line) are excluded, and the first match wins.
        /// Returns <c>null</c> when no procedure encloses the line.
        /// </summary>
        public static VBASymbolInfo? FindContainingProcedure(IEnumerable<VBASymbolInfo> symbols, int line)
        {
            if (symbols == null)
            {
                return null;
            }

            foreach (var symbol in symbols)
            {
                // Symbols whose end line is before their start are skipped, so a procedure without
                // a recorded end never matches.
                if (!IsProcedureSymbol(symbol) || symbol.EndLine < symbol.Line)
                {
                    continue;
                }

                // Both ends are inclusive: a procedure on lines 10–20 contains line 10 and line
                // 20.
                if (line < symbol.Line || line > symbol.EndLine)
                {
                    continue;
                }

                return symbol;
            }

            return null;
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

            // Declare statements share procedure symbol types but occupy a single line, so they
            // are excluded by modifier.
            if (symbol.Modifiers != null && symbol.Modifiers.Contains("Declare"))
            {
                return false;
            }

            // Only module-scoped procedures take part; the scope comparison ignores case.
            return string.Equals(symbol.Scope, "Module", StringComparison.OrdinalIgnoreCase);
        }
    }
}
