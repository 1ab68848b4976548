using System;
using Antlr4.Runtime;
using LanneVel.Core.Generated;

namespace LanneVel.Core
{
    /// <summary>
    /// Represents a token with context information about its position and type
    /// </summary>
    public struct VBATokenContext
    {
        // Token type constants from VBALexer.tokens
        private const int TT_FIRST_PUNCT = 1;
        /// <summary>
        /// These values must equal the token numbers in the generated lexer vocabulary. If the
        /// grammar is regenerated with a changed token order, ClassifyTokenType silently
        /// misclassifies tokens.
        /// </summary>
        private const int TT_LAST_PUNCT = 8;
        private const int TT_FIRST_KEYWORD = 9;
        private const int TT_LAST_KEYWORD = 185;
        /// <summary>
        /// These keyword-range values are listed separately so that the checks before the keyword
        /// range can move them into the Literal or Identifier categories.
        /// </summary>
        private const int TT_FALSE = 73;
        private const int TT_ME = 108;
        private const int TT_NOTHING = 116;
        private const int TT_NULL = 117;
        private const int TT_TRUE = 171;
        private const int TT_FIRST_OPERATOR = 186;
        private const int TT_LAST_OPERATOR = 204;
        private const int TT_STRINGLITERAL = 206;
        private const int TT_OCTLITERAL = 207;
        private const int TT_HEXLITERAL = 208;
        private const int TT_SHORTLITERAL = 209;
        private const int TT_INTEGERLITERAL = 210;
        private const int TT_DOUBLELITERAL = 211;
        private const int TT_DATELITERAL = 212;
        private const int TT_NEWLINE = 213;
        private const int TT_REMCOMMENT = 214;
        private const int TT_COMMENT = 215;
        private const int TT_SINGLEQUOTE = 216;
        private const int TT_COLON = 217;
        private const int TT_UNDERSCORE = 218;
        private const int TT_WS = 219;
        private const int TT_IDENTIFIER = 220;

        /// <summary>
        /// The text of the token
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The ANTLR token type name
        /// </summary>
        public string TokenType { get; set; }

        /// <summary>
        /// The classification category of this token
        /// </summary>
        public VBATokenCategory Category { get; set; }

        /// <summary>
        /// Line number (1-based)
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Column number (0-based)
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// Token index in the token stream
        /// </summary>
        public int TokenIndex { get; set; }

        /// <summary>
        /// Start position in the source text (character index)
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// Stop position in the source text (character index)
        /// </summary>
        public int StopIndex { get; set; }

        /// <summary>
        /// The parser rule context this token belongs to (e.g., "SubroutineContext")
        /// </summary>
        public string ParentContext { get; set; }

        /// <summary>
        /// Default constructor that initializes all properties to empty/default values
        /// </summary>
        public VBATokenContext()
        {
            Text = string.Empty;
            TokenType = string.Empty;
            Category = VBATokenCategory.Unknown;
            Line = 0;
            Column = 0;
            TokenIndex = 0;
            StartIndex = 0;
            StopIndex = 0;
            ParentContext = string.Empty;
        }

        /// <summary>
        /// Clone method that returns a copy of this struct
        /// </summary>
        public VBATokenContext Clone()
        {
            // The struct holds only strings and value fields, so returning this already gives an
            // independent copy.
            return this;
        }

        /// <summary>
        /// Creates a VBATokenContext from ANTLR IToken
        /// </summary>
        public static VBATokenContext FromToken(IToken token, string parentContext = null)
        {
            return new VBATokenContext
            {
                Text = token.Text,
                TokenType = GetTokenTypeName(token.Type),
                Category = ClassifyTokenType(token.Type),
                Line = token.Line,
                Column = token.Column,
                TokenIndex = token.TokenIndex,
                StartIndex = token.StartIndex,
                StopIndex = token.StopIndex,
                ParentContext = parentContext
            };
        }

        /// <summary>
        /// Gets the token type name from the token type number using VBALexer vocabulary
        /// </summary>
        public static string GetTokenTypeName(int type)
        {
            // Try to get the symbolic name from the generated Lexer vocabulary
            string name = VBALexer.DefaultVocabulary.GetSymbolicName(type);
            
            // If no symbolic name (for literal tokens), return the literal value or a generic name
            if (string.IsNullOrEmpty(name))
            {
                // Tokens with no symbolic name fall back to their literal text with the
                // surrounding single quotes removed.
                string literalName = VBALexer.DefaultVocabulary.GetLiteralName(type);
                if (!string.IsNullOrEmpty(literalName))
                    return literalName.Trim('\'');
                    
                // For EOF tokens (negative types), return "EOF"
                if (type < 0)
                    return "EOF";
                
                // For unnamed tokens, return a generic name
                return $"T__{type}";
            }
            
            return name;
        }

        /// <summary>
        /// Classifies a token type into a well-defined category using VBALexer constants
        /// </summary>
        public static VBATokenCategory ClassifyTokenType(int tokenType)
        {
            // Whitespace and newlines
            if (tokenType == TT_WS || tokenType == TT_NEWLINE)
                return VBATokenCategory.Whitespace;
            
            // Comments and remarks
            if (tokenType == TT_REMCOMMENT || tokenType == TT_COMMENT || tokenType == TT_SINGLEQUOTE)
                return VBATokenCategory.Comment;
            
            // Identifiers (non-keyword)
            if (tokenType == TT_IDENTIFIER)
                return VBATokenCategory.Identifier;
            
            // Me is treated as an identifier
            if (tokenType == TT_ME)
                return VBATokenCategory.Identifier;
            
            // Literals
            if (tokenType >= TT_STRINGLITERAL && tokenType <= TT_DATELITERAL ||
                tokenType == TT_FALSE || tokenType == TT_NOTHING || tokenType == TT_NULL || tokenType == TT_TRUE)
                return VBATokenCategory.Literal;
            
            // Operators
            if (tokenType >= TT_FIRST_OPERATOR && tokenType <= TT_LAST_OPERATOR)
                return VBATokenCategory.Operator;
            
            // Punctuation (punct tokens 1-8, colon and underscore are structural)
            if ((tokenType >= TT_FIRST_PUNCT && tokenType <= TT_LAST_PUNCT) || tokenType == TT_COLON || tokenType == TT_UNDERSCORE)
                return VBATokenCategory.Punctuation;
            
            // Keywords (core keyword range: tokens 9-185)
            if (tokenType >= TT_FIRST_KEYWORD && tokenType <= TT_LAST_KEYWORD)
                return VBATokenCategory.Keyword;
            
            // Unknown (shouldn't happen with well-defined grammar)
            return VBATokenCategory.Unknown;
        }

        /// <summary>
        /// Returns a string representation for debugging
        /// </summary>
        public override string ToString()
        {
            // ParentContext can be null when FromToken is called without a context, so it is shown
            // as "None" in that case.
            return $"Token: '{Text}' | Type: {TokenType} | Category: {Category} | Position: ({Line},{Column}) | Context: {ParentContext ?? "None"}";
        }
    }
}
