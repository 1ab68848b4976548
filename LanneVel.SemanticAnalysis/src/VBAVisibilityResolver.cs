/*
 * Turns a collected declaration into a visibility. The first recognized access modifier decides;
 * without one, the result depends on whether the declaration is at module level and on its symbol
 * type.
 */
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Maps collected declaration symbols to the binder's visibility model.
    /// </summary>
    public static class VBAVisibilityResolver
    {
        public static VBASymbolVisibility Resolve(VBASymbolInfo symbol)
        {
            // A null symbol counts as Public.
            if (symbol == null)
                return VBASymbolVisibility.Public;

            bool moduleLevel = string.Equals(symbol.Scope, "Module", System.StringComparison.OrdinalIgnoreCase);

            if (symbol.Modifiers != null)
            {
                // Modifiers are scanned in order and the first recognized one wins; "Global"
                // counts as Public.
                foreach (var modifier in symbol.Modifiers)
                {
                    if (modifier.Equals("Friend", System.StringComparison.OrdinalIgnoreCase))
                        return VBASymbolVisibility.Friend;
                    if (modifier.Equals("Private", System.StringComparison.OrdinalIgnoreCase))
                        return VBASymbolVisibility.Private;
                    if (modifier.Equals("Public", System.StringComparison.OrdinalIgnoreCase) ||
                        modifier.Equals("Global", System.StringComparison.OrdinalIgnoreCase))
                        return VBASymbolVisibility.Public;
                }
            }

            // Declarations inside a procedure are Local, except enums, which are Public.
            if (!moduleLevel)
                return symbol.SymbolType == VBASymbolType.Enum
                    ? VBASymbolVisibility.Public
                    : VBASymbolVisibility.Local;

            // Module-level declarations with no modifier are Private for variables and constants
            // and Public for everything else.
            return symbol.SymbolType != VBASymbolType.Variable && symbol.SymbolType != VBASymbolType.Constant
                ? VBASymbolVisibility.Public
                : VBASymbolVisibility.Private;
        }
    }
}
