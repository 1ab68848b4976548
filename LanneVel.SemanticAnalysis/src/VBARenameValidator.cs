using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Antlr4.Runtime;
using LanneVel.Core;
using LanneVel.Core.Generated;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Result of <see cref="VBARenameValidator.ValidateNewName"/>.
    /// </summary>
    public sealed class VBARenameValidationResult
    {
        /// <summary>
        /// A shared instance stands for success; a failure always gets a new instance carrying its
        /// reason.
        /// </summary>
        public static readonly VBARenameValidationResult Success = new VBARenameValidationResult(VBARenameValidationReason.Ok, null);

        private VBARenameValidationResult(VBARenameValidationReason reason, string conflictingName)
        {
            Reason = reason;
            ConflictingName = conflictingName;
        }

        public VBARenameValidationReason Reason { get; }
        public bool IsValid => Reason == VBARenameValidationReason.Ok;
        public string ConflictingName { get; }

        public static VBARenameValidationResult Fail(VBARenameValidationReason reason, string conflictingName = null)
        {
            return new VBARenameValidationResult(reason, conflictingName);
        }
    }

    /// <summary>
    /// Pure logic behind rename refactorings: scope filtering of the reference set and identifier
    /// validation against VBA's naming rules. All string matching is ordinal and case-insensitive,
    /// per the VBA naming/symbol-ID contract defined on <see cref="VBASymbolOccurrence.SymbolId"/>.
    /// </summary>
    public static class VBARenameValidator
    {
        /// <summary>
        /// The pattern allows a letter followed by up to 254 letters, digits or underscores, so
        /// names are 1 to 255 characters long. Anchoring rejects any leading or trailing
        /// characters.
        /// </summary>
        private static readonly Regex ValidIdentifierPattern = new Regex(
            @"^[A-Za-z][A-Za-z0-9_]{0,254}$",
            RegexOptions.Compiled);

        /// <summary>
        /// Filters a reference set down to the requested rename scope, relative to the cursor's module and
        /// procedure context.
        /// - <see cref="VBARenameScope.Module"/> keeps only occurrences located in
        ///   <paramref name="currentModuleName"/>.
        /// - <see cref="VBARenameScope.Procedure"/> and <see cref="VBARenameScope.Selection"/> additionally
        ///   restrict to occurrences inside the line range of the callable containing
        ///   (<paramref name="currentModuleName"/>, <paramref name="currentProcedureName"/>). When that
        ///   callable cannot be located or its range is unknown, the result falls back to module scope.
        /// - <see cref="VBARenameScope.Global"/> returns the set unchanged.
        /// </summary>
        public static IReadOnlyList<VBASymbolOccurrence> FilterByScope(
            IReadOnlyList<VBASymbolOccurrence> occurrences,
            VBAProjectSemanticModel projectModel,
            VBARenameScope chosenScope,
            string currentModuleName,
            string currentProcedureName,
            int currentLine)
        {
            // Both null and empty input give an empty array, so callers never receive null back.
            if (occurrences == null || occurrences.Count == 0)
            {
                return System.Array.Empty<VBASymbolOccurrence>();
            }

            if (chosenScope == VBARenameScope.Global)
            {
                return occurrences;
            }

            // The comparison is called on o.ModuleName, so an occurrence whose module name is null
            // throws here.
            var moduleScoped = occurrences
                .Where(o => o.ModuleName.Equals(currentModuleName, System.StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (chosenScope == VBARenameScope.Module)
            {
                return moduleScoped;
            }

            // Procedure and Selection scope both narrow by the enclosing procedure. Selection uses
            // no selection range of its own.
            var containingModule = projectModel?.GetModule(currentModuleName)?.ModuleScope;
            var enclosingProcedure = containingModule != null && !string.IsNullOrEmpty(currentProcedureName)
                ? VBASymbolResolver.FindEnclosingProcedure(containingModule, currentProcedureName, currentLine)
                : null;
            var callable = enclosingProcedure?.SourceSymbol;
            // When the end line is zero or less, the procedure's extent is unknown, so the filter
            // falls back to module scope rather than matching only the start line.
            if (callable == null || callable.EndLine <= 0)
            {
                return moduleScoped;
            }

            // Both bounds are inclusive, so occurrences on the declaration line and on the End
            // line are kept.
            return moduleScoped
                .Where(o => o.Line >= callable.Line && o.Line <= callable.EndLine)
                .ToList();
        }

        /// <summary>
        /// Validates a proposed new name against VBA rules: identifier pattern, no collision with another
        /// visible declaration in <paramref name="symbol"/>'s scope (ordinal case-insensitive comparison),
        /// and no collision with a VBA reserved keyword.
        /// </summary>
        public static VBARenameValidationResult ValidateNewName(VBABoundSymbol symbol, string newName)
        {
            if (symbol == null)
            {
                // A missing symbol is reported as InvalidIdentifier because there is no dedicated
                // reason for it.
                return VBARenameValidationResult.Fail(VBARenameValidationReason.InvalidIdentifier);
            }

            if (string.IsNullOrWhiteSpace(newName))
            {
                return VBARenameValidationResult.Fail(VBARenameValidationReason.NameRequired);
            }

            // The name is trimmed after the whitespace check, so surrounding spaces are dropped
            // instead of failing the pattern.
            newName = newName.Trim();

            if (!ValidIdentifierPattern.IsMatch(newName))
            {
                return VBARenameValidationResult.Fail(VBARenameValidationReason.InvalidIdentifier, newName);
            }

            // The keyword check runs after the pattern check, so the lexer only ever sees text
            // that matches the identifier pattern.
            if (IsReservedKeyword(newName))
            {
                return VBARenameValidationResult.Fail(VBARenameValidationReason.ReservedKeyword, newName);
            }

            // A rename to a different-case form of the same identifier (e.g. Foo -> foo) is a benign
            // no-op, so only flag a collision when the new name actually differs ordinally.
            if (!string.Equals(newName, symbol.Name, System.StringComparison.Ordinal) && HasNameCollision(symbol, newName))
            {
                return VBARenameValidationResult.Fail(VBARenameValidationReason.NameCollision, newName);
            }

            return VBARenameValidationResult.Success;
        }

        private static bool HasNameCollision(VBABoundSymbol symbol, string newName)
        {
            // Only the declaring scope is searched, so a clash with a name in an enclosing or
            // child scope is not detected here.
            var scope = symbol.DeclaringScope;
            if (scope == null)
            {
                return false;
            }

            foreach (var existing in scope.Symbols.Values)
            {
                // The renamed symbol itself is skipped by reference, so it never collides with
                // itself.
                if (!ReferenceEquals(existing, symbol) && existing.Name.Equals(newName, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            // Type and enum names share the module's namespace, so they also block a rename at
            // module level.
            if (scope is VBAModuleScope moduleScope && moduleScope.FindLocalType(newName) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when <paramref name="name"/> lexes to exactly one token that is a reserved word: every
        /// keyword token type plus the operator-keyword token types.
        /// </summary>
        private static bool IsReservedKeyword(string name)
        {
            var lexer = new VBALexer(new AntlrInputStream(name));
            // Error listeners are removed so that unrecognised input produces no console output.
            lexer.RemoveErrorListeners();
            var tokens = lexer.GetAllTokens();
            // Input that lexes into several tokens is not a single reserved word, and this returns
            // false.
            if (tokens.Count != 1)
            {
                return false;
            }

            var tokenType = tokens[0].Type;
            // The token-type numbers come from the generated VBALexer and must be kept in step
            // with its grammar.
            if (tokenType >= VBALexer.ACCESS && tokenType <= VBALexer.XOR)
            {
                return true;
            }

            return tokenType == VBALexer.TRUE || tokenType == VBALexer.FALSE || tokenType == VBALexer.ME || tokenType == VBALexer.NOTHING || tokenType == VBALexer.NULL_;
        }
    }
}
