using System;
using LanneVel.Core.Generated;
using Antlr4.Runtime;

namespace LanneVel.Core
{
    /// <summary>
    /// Token-stream round-trip refactoring engine that allows safe modification of VBA 
    /// source code while fully preserving whitespace, comments, and formatting.
    /// </summary>
    public sealed class VBASourceRewriter
    {
        private readonly CommonTokenStream _tokens;
        private readonly TokenStreamRewriter _rewriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="VBASourceRewriter"/> class.
        /// </summary>
        /// <param name="sourceText">The raw VBA source text.</param>
        public VBASourceRewriter(string sourceText)
        {
            if (sourceText == null) throw new ArgumentNullException(nameof(sourceText));

            var inputStream = new AntlrInputStream(sourceText);
            var lexer = new VBALexer(inputStream);
            // Lex errors are dropped silently; rewriting relies on the token text alone.
            lexer.RemoveErrorListeners();
            _tokens = new CommonTokenStream(lexer);
            // The whole stream is filled up front so token lookup can scan every token and GetText
            // can emit the full source.
            _tokens.Fill();
            _rewriter = new TokenStreamRewriter(_tokens);
        }

        /// <summary>
        /// Attempts to find the exact ANTLR token instance in the source stream that matches
        /// the requested 1-based line and character column position.
        /// </summary>
        /// <param name="line">The 1-based source code line.</param>
        /// <param name="column">The 1-based character column.</param>
        /// <param name="expectedText">The expected token text to match.</param>
        /// <param name="token">The located token instance.</param>
        /// <returns>True if the token was found; otherwise false.</returns>
        public bool TryFindToken(int line, int column, string expectedText, out IToken token)
        {
            token = null!;
            // Null or empty expected text never matches, which also prevents matching the EOF
            // token.
            if (string.IsNullOrEmpty(expectedText)) return false;

            // Column in TextChange is 1-based, ANTLR token Column is 0-based
            int targetColumn = column - 1;

            var allTokens = _tokens.GetTokens();
            foreach (var t in allTokens)
            {
                // Line is one-based in both systems; only the column needs converting.
                if (t.Line == line && t.Column == targetColumn)
                {
                    // Text is compared ignoring case, in line with VBA identifiers not being
                    // case-sensitive.
                    if (string.Equals(t.Text, expectedText, StringComparison.OrdinalIgnoreCase))
                    {
                        token = t;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Registers a replacement text for a given token.
        /// </summary>
        /// <param name="token">The target token to replace.</param>
        /// <param name="newText">The new text.</param>
        public void Replace(IToken token, string newText)
        {
            if (token == null) throw new ArgumentNullException(nameof(token));
            // Null replacement text deletes the token's text rather than throwing.
            _rewriter.Replace(token, newText ?? string.Empty);
        }

        /// <summary>
        /// Gets the edited source text containing all registered modifications.
        /// </summary>
        /// <returns>The rewritten source code.</returns>
        public string GetText()
        {
            // Unchanged tokens are emitted as lexed, so whitespace and comments come out as they
            // were in the source.
            return _rewriter.GetText();
        }
    }
}
