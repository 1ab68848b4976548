namespace LanneVel.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LanneVel.Core.Properties;

    /// <summary>
    /// Provides context menu suggestions and hover information based on VBA code analysis.
    /// </summary>
    public class VBAContextMenuProvider
    {
        /// <summary>
        /// The VBA parser instance.
        /// </summary>
        private readonly VBAParser _parser;

        /// <summary>
        /// Optional cache instance for using cached code.
        /// </summary>
        private readonly VBACodeCache? _cache;

        // Cached suggestion lists (immutable, can be cached)
        private List<SuggestionItem>? _cachedBuiltInSuggestions;
        private List<SuggestionItem>? _cachedKeywordSuggestions;
        private List<SuggestionItem>? _cachedConstantSuggestions;
        private List<SuggestionItem>? _cachedEnumSuggestions;
        private List<SuggestionItem>? _cachedStatementSuggestions;
        private List<SuggestionItem>? _cachedHostFunctionSuggestions;

        /// <summary>
        /// Initializes a new instance of the <see cref="VBAContextMenuProvider"/> class.
        /// </summary>
        public VBAContextMenuProvider()
        {
            _parser = new VBAParser();
            _cache = null;
            InitializeCachedSuggestions();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VBAContextMenuProvider"/> class with a cache.
        /// </summary>
        /// <param name="cache">The cache instance to use.</param>
        public VBAContextMenuProvider(VBACodeCache cache)
        {
            _parser = new VBAParser();
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
            InitializeCachedSuggestions();
        }

        /// <summary>
        /// Initializes cached suggestion lists for better performance.
        /// </summary>
        private void InitializeCachedSuggestions()
        {
            _cachedBuiltInSuggestions = CreateBuiltInFunctionSuggestions();
            _cachedKeywordSuggestions = CreateKeywordSuggestions();
            _cachedConstantSuggestions = CreateConstantSuggestions();
            _cachedEnumSuggestions = CreateEnumSuggestions();
            _cachedStatementSuggestions = CreateStatementSuggestions();
            _cachedHostFunctionSuggestions = CreateHostFunctionSuggestions();
        }

        /// <summary>
        /// Gets context menu suggestions for the given VBA code and position.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="line">The current line (1-based).</param>
        /// <param name="column">The current column (1-based).</param>
        /// <returns>Context menu suggestions.</returns>
        public ContextMenuSuggestions GetSuggestions(string vbaCode, int line, int column)
        {
            var result = new ContextMenuSuggestions { Line = line, Column = column };
            var allSymbols = _parser.GetSymbols(vbaCode);
            var currentToken = _parser.GetContextAtPosition(vbaCode, line, column);

            // Add symbol-based suggestions (variables, functions, etc.)
            result.Items.AddRange(GetSymbolSuggestions(allSymbols, currentToken));

            // Add cached suggestions (built-in, host, keywords, constants, enums, statements)
            result.Items.AddRange(_cachedBuiltInSuggestions!);
            result.Items.AddRange(_cachedHostFunctionSuggestions!);
            result.Items.AddRange(_cachedKeywordSuggestions!);
            result.Items.AddRange(_cachedConstantSuggestions!);
            result.Items.AddRange(_cachedEnumSuggestions!);
            result.Items.AddRange(_cachedStatementSuggestions!);

            return result;
        }

        /// <summary>
        /// Gets context menu suggestions using cached code.
        /// </summary>
        /// <param name="projectName">The name of the project.</param>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="line">The current line (1-based).</param>
        /// <param name="column">The current column (1-based).</param>
        /// <param name="includeAddins">If <c>true</c>, includes variables and functions from cached AddIns; if <c>false</c>, uses only variables and functions from the current module.</param>
        /// <returns>Context menu suggestions.</returns>
        /// <exception cref="InvalidOperationException">Thrown when cache is not available.</exception>
        public ContextMenuSuggestions GetSuggestionsFromCache(string projectName, string moduleName, int line, int column, bool includeAddins = true)
        {
            if (_cache == null)
            {
                throw new InvalidOperationException("Cache is not available. Use the constructor that accepts a VBACodeCache.");
            }

            var result = new ContextMenuSuggestions { Line = line, Column = column };
            var moduleSymbols = _cache.GetSymbols(projectName, moduleName);
            // With add-ins included, the module's own list is not used for suggestions. It is
            // still read from the cache.
            var symbolsForSuggestions = includeAddins
                ? _cache.GetAllSymbols(true)
                : moduleSymbols;
            var currentToken = _cache.GetContextAtPosition(projectName, moduleName, line, column);

            // Add filtered symbol-based suggestions (variables, functions, etc.)
            result.Items.AddRange(GetSymbolSuggestions(symbolsForSuggestions, currentToken));

            // Add cached suggestions (built-in, host, keywords, constants, enums, statements)
            result.Items.AddRange(_cachedBuiltInSuggestions!);
            result.Items.AddRange(_cachedHostFunctionSuggestions!);
            result.Items.AddRange(_cachedKeywordSuggestions!);
            result.Items.AddRange(_cachedConstantSuggestions!);
            result.Items.AddRange(_cachedEnumSuggestions!);
            result.Items.AddRange(_cachedStatementSuggestions!);

            return result;
        }

        /// <summary>
        /// Gets hover information for the symbol at the given position.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="line">The current line (1-based).</param>
        /// <param name="column">The current column (1-based).</param>
        /// <returns>Hover information, or <c>null</c> if no symbol found at position.</returns>
        public HoverInfo? GetHoverInfo(string vbaCode, int line, int column)
        {
            var parseResult = _parser.Parse(vbaCode);
            var tokenContexts = _parser.GetTokenContexts(parseResult);
            VBATokenContext? currentToken = null;

            // First, find a token that exactly contains the position; token columns are 0-based
            foreach (var ctx in tokenContexts)
            {
                // The end bound is exclusive here, so a token only matches when the cursor is on
                // one of its own characters. This pass runs first so that a token starting at the
                // cursor is preferred over a token ending at the cursor.
                if (ctx.Line == line && ctx.Column <= column - 1 && column - 1 < ctx.Column + ctx.Text.Length)
                {
                    currentToken = ctx;
                    break;
                }
            }

            // If no exact match, try to find a token that ends at the position
            if (currentToken == null)
            {
                foreach (var ctx in tokenContexts)
                {
                    // Check if position is within or directly after the token
                    if (ctx.Line == line && ctx.Column <= column - 1 && column - 1 <= ctx.Column + ctx.Text.Length)
                    {
                        currentToken = ctx;
                        break;
                    }
                }
            }

            if (currentToken == null)
            {
                return null;
            }

            var token = currentToken.Value;
            var allSymbols = _parser.GetSymbols(parseResult);

            // Determine the member qualifier(s) when the token is the target of
            // a member access (e.g. "MyType.Text" or "ctlForm.Controls.TabStrip1").
            string? qualifier = null;
            List<string>? priorQualifiers = null;

            // A bare ".Member" is checked before the dotted chain, because a leading dot has no
            // expression on its left and the chain extraction would find no qualifier there.
            if (IsBareMemberAccess(vbaCode, token))
            {
                // A bare "." that starts an expression belongs to the enclosing
                // With block.
                qualifier = ResolveWithQualifier(
                    _parser.GetWithBlocks(parseResult), token.Line, currentModuleName: null);
            }
            else
            {
                var chain = ExtractDotQualifierChain(vbaCode, token);
                if (chain != null)
                {
                    // The last element of the chain is the direct qualifier. The rest stay
                    // outermost first as prior qualifiers and are only passed on when the chain
                    // has at least two elements.
                    qualifier = chain[chain.Count - 1];
                    if (chain.Count > 1)
                    {
                        priorQualifiers = chain.GetRange(0, chain.Count - 1);
                    }
                }
            }

            return GetHoverInfoForToken(token, allSymbols, qualifier, priorQualifiers: priorQualifiers);
        }

        /// <summary>
        /// Reports whether the token is a '.' that is not preceded by an
        /// expression on the same source line -- the member-access syntax of a
        /// With block (e.g. ".Range"). The source line is recovered from the
        /// code because tokens do not record their offset.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="token">The captured token.</param>
        /// <returns><c>true</c> for a bare member access; otherwise <c>false</c>.</returns>
        private static bool IsBareMemberAccess(string vbaCode, VBATokenContext token)
        {
            if (token.Line <= 0 || token.Column <= 0)
            {
                return false;
            }

            var sourceLine = GetSourceLine(vbaCode, token.Line);
            // Columns are 1-based and string indexes are 0-based. Column 1 maps to index 0.
            var dotIndex = token.Column - 1;
            if (sourceLine == null || dotIndex >= sourceLine.Length || sourceLine[dotIndex] != '.')
            {
                return false;
            }

            // A dot in the first column of the line cannot be preceded by an expression on the
            // same line.
            if (dotIndex == 0)
            {
                return true;
            }

            // A word char, ')', '"', '!' or another '.' before the dot continues
            // an expression; any other character (spaces, '&', '=', '(', ',', ...)
            // indicates a bare "." <member> access.
            var prev = sourceLine[dotIndex - 1];
            // The characters checked here end an operand: an identifier, a closing parenthesis, a
            // string literal, the "!" of bang access or a chained dot. Any other character, or
            // none, leaves the dot without a left-hand expression.
            return !char.IsLetterOrDigit(prev) && prev != '_' && prev != ')' && prev != '"'
                && prev != '!' && prev != '.';
        }

        /// <summary>
        /// Extracts the full dotted qualifier chain preceding the dot of a
        /// member-access token from the original source, ordered outermost first:
        /// for "ThisWorkbook.CustomDocumentProperties.Range" it returns
        /// [ThisWorkbook, CustomDocumentProperties] when the cursor is on "Range".
        /// The chain is recovered from the source line at the token's position.
        /// Returns null when the token is not preceded by a dot or the source is
        /// unavailable.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="token">The captured token.</param>
        /// <returns>The qualifier chain outermost-first, or <c>null</c>.</returns>
        private static List<string>? ExtractDotQualifierChain(string vbaCode, VBATokenContext token)
        {
            if (token.Line <= 0 || token.Column <= 0)
            {
                return null;
            }

            var sourceLine = GetSourceLine(vbaCode, token.Line);
            var dotIndex = token.Column - 1;
            if (sourceLine == null || dotIndex >= sourceLine.Length || sourceLine[dotIndex] != '.')
            {
                return null;
            }

            var chain = new List<string>();
            var i = dotIndex;
            // The loop walks left over alternating "." and identifier runs until the character
            // before an identifier is not a dot. For "a.b.c" with the cursor dot before "c", one
            // pass collects "b", the next collects "a", and the loop then stops because index -1
            // is reached.
            while (i >= 0 && sourceLine[i] == '.')
            {
                var end = i - 1;
                var start = end;
                while (start >= 0 && (char.IsLetterOrDigit(sourceLine[start]) || sourceLine[start] == '_'))
                {
                    start--;
                }

                // If no identifier character is found directly left of a dot, the walk stops. For
                // example, "(x).Foo" yields no qualifier, because ")" ends the scan.
                if (end <= start)
                {
                    break;
                }

                // Elements are inserted at the front because the walk runs right to left. This
                // keeps the result ordered outermost first.
                chain.Insert(0, sourceLine.Substring(start + 1, end - start));
                i = start;
            }

            return chain.Count > 0 ? chain : null;
        }

        /// <summary>
        /// Returns the 1-based line of a VBA source, without its terminating line
        /// ending (the \r of "\r\n" is stripped).
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="line">The 1-based line number.</param>
        /// <returns>The line, or <c>null</c> when it cannot be located.</returns>
        private static string? GetSourceLine(string vbaCode, int line)
        {
            if (string.IsNullOrEmpty(vbaCode) || line <= 0)
            {
                return null;
            }

            var current = 1;
            var lineStart = 0;
            // The loop runs to Length inclusive, so the last line is also found when the text has
            // no trailing newline.
            for (var i = 0; i <= vbaCode.Length; i++)
            {
                if (i == vbaCode.Length || vbaCode[i] == '\n')
                {
                    if (current == line)
                    {
                        var length = i - lineStart;
                        // Only a "\r" directly before the "\n" is removed. A bare "\r" elsewhere
                        // is left in the line, because only "\n" splits lines here.
                        if (length > 0 && vbaCode[lineStart + length - 1] == '\r')
                        {
                            length--;
                        }

                        return vbaCode.Substring(lineStart, length);
                    }

                    current++;
                    lineStart = i + 1;
                }
            }

            // A requested line beyond the last line returns null.
            return null;
        }

        /// <summary>
        /// Determines the qualifier for bare member accesses (".Member") on a
        /// source line from the innermost enclosing With block. A resolved type
        /// name of the block is preferred; otherwise "Me" resolves to
        /// currentModuleName and a simple identifier expression is returned as
        /// is. Other expressions yield no qualifier.
        /// </summary>
        /// <param name="withBlocks">The captured With blocks.</param>
        /// <param name="line">The 1-based source line.</param>
        /// <param name="currentModuleName">The module hosting the active hover context, used for Me.</param>
        /// <returns>The qualifier for bare members of the enclosing block, or <c>null</c>.</returns>
        public static string? ResolveWithQualifier(IReadOnlyList<VBAWithBlockInfo>? withBlocks, int line, string? currentModuleName)
        {
            if (withBlocks == null || withBlocks.Count == 0 || line <= 0)
            {
                return null;
            }

            VBAWithBlockInfo? enclosing = null;
            foreach (var block in withBlocks)
            {
                // A block that starts after the line cannot enclose it. EndLine 0 or below is
                // treated as an unterminated block that runs to the end of the code.
                if (block.StartLine > line)
                {
                    continue;
                }

                if (block.EndLine > 0 && line > block.EndLine)
                {
                    continue;
                }

                // The innermost block is chosen by greater depth. At equal depth the later start
                // wins, which handles sibling blocks when several satisfy the line range.
                if (enclosing == null
                    || block.Depth > enclosing.Depth
                    || (block.Depth == enclosing.Depth && block.StartLine > enclosing.StartLine))
                {
                    enclosing = block;
                }
            }

            if (enclosing == null || string.IsNullOrEmpty(enclosing.Expression))
            {
                return null;
            }

            // A type name resolved by the parser takes priority over any interpretation of the raw
            // expression text.
            if (!string.IsNullOrEmpty(enclosing.ResolvedTypeName))
            {
                return enclosing.ResolvedTypeName;
            }

            var expression = enclosing.Expression!;
            if (expression.Equals("Me", StringComparison.OrdinalIgnoreCase))
            {
                // "Me" yields the module name, which is null when no module is known. In that case
                // bare members get no qualifier.
                return currentModuleName;
            }

            // Only a single plain identifier is accepted as a qualifier. A dotted or call
            // expression such as "ws.Range(\"A1\")" returns null, because its type cannot be read
            // from the text.
            for (var i = 0; i < expression.Length; i++)
            {
                var ch = expression[i];
                var isIdentifierChar = i == 0
                    ? (char.IsLetter(ch) || ch == '_')
                    : (char.IsLetterOrDigit(ch) || ch == '_');
                if (!isIdentifierChar)
                {
                    return null;
                }
            }

            return expression;
        }

        /// <summary>
        /// Gets hover information for a specific token.
        /// </summary>
        /// <param name="token">The token to get information for.</param>
        /// <param name="contextSymbols">Available symbols in context.</param>
        /// <param name="qualifier">Optional member qualifier (e.g. "Workbooks",
        /// "Excel" or a variable name) when the token is the target of an
        /// explicit member access.</param>
        /// <param name="currentModuleName">The name of the module hosting the
        /// hover context; a object.Member qualifier "Me" resolves to it.</param>
        /// <param name="priorQualifiers">The qualifiers outer to <paramref name="qualifier"/>
        /// of a dotted access chain, outermost first, used to resolve
        /// intermediate collection elements and return types.</param>
        /// <param name="includeLeadingComment">Whether to prepend the comment block preceding a procedure.</param>
        /// <param name="leadingCommentMaxLength">The maximum length of that comment block.</param>
        /// <returns>Hover information, or <c>null</c> if none available.</returns>
        public HoverInfo? GetHoverInfoForToken(VBATokenContext token, List<VBASymbolInfo> contextSymbols, string? qualifier, string? currentModuleName = null, IReadOnlyList<string>? priorQualifiers = null, bool includeLeadingComment = false, int leadingCommentMaxLength = 300)
        {
            // Operators, comments, whitespace and punctuation never produce a hover.
            return token.Category switch
            {
                VBATokenCategory.Operator => null,
                VBATokenCategory.Comment => null,
                VBATokenCategory.Whitespace => null,
                VBATokenCategory.Punctuation => null,
                VBATokenCategory.Literal => BuildLiteralHoverInfo(token),
                VBATokenCategory.Keyword => GetHoverInfoForWord(token.Text, contextSymbols, qualifier, currentModuleName, token.Line, priorQualifiers, includeLeadingComment, leadingCommentMaxLength)
                    ?? new HoverInfo { Title = token.Text, Description = $"VBA-Keyword: {token.Text}" },
                VBATokenCategory.Unknown => GetHoverInfoForWord(token.Text, contextSymbols, qualifier, currentModuleName, token.Line, priorQualifiers, includeLeadingComment, leadingCommentMaxLength),
                _ => GetHoverInfoForWord(token.Text, contextSymbols, qualifier, currentModuleName, token.Line, priorQualifiers, includeLeadingComment, leadingCommentMaxLength)
            };
        }

        /// <summary>
        /// Gets hover information for a specific word, resolving against the
        /// given symbol landscape (e.g. a single file's symbols, or the whole
        /// project including add-ins).
        /// </summary>
        /// <param name="word">The word.</param>
        /// <param name="contextSymbols">Available symbols in context.</param>
        /// <returns>Hover information, or <c>null</c> if none available.</returns>
        public HoverInfo? GetHoverInfoForWord(string word, List<VBASymbolInfo>? contextSymbols = null)
            => GetHoverInfoForWord(word, contextSymbols, qualifier: null);

        /// <summary>
        /// Gets hover information for a specific word, optionally qualified by a
        /// preceding member access qualifier. Library members qualified by their
        /// host (e.g. Excel.xlDown) are resolved against the host catalogs.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <param name="contextSymbols">Available symbols in context.</param>
        /// <param name="qualifier">Optional member qualifier (e.g. "Workbooks").</param>
        /// <returns>Hover information, or <c>null</c> if none available.</returns>
        /// <param name="currentModuleName">The module hosting the hover
        /// context; a simple member qualifier "Me" resolves to it.</param>
        /// <param name="currentLine">The line of the hover token, used to limit
        /// callable declaration resolution to the enclosing procedure before
        /// falling back to project-wide symbols.</param>
        /// <param name="priorQualifiers">Qualifiers outer to the direct qualifier of a dotted chain.</param>
        /// <param name="includeLeadingComment">Whether to prepend the comment block preceding a procedure.</param>
        /// <param name="leadingCommentMaxLength">The maximum length of that comment block.</param>
        public HoverInfo? GetHoverInfoForWord(string word, List<VBASymbolInfo>? contextSymbols, string? qualifier, string? currentModuleName = null, int currentLine = 0, IReadOnlyList<string>? priorQualifiers = null, bool includeLeadingComment = false, int leadingCommentMaxLength = 300)
        {
            if (string.IsNullOrWhiteSpace(word))
            {
                return null;
            }

            // Module-visible landscape used by every local resolution step
            // (member access, declaration/call candidates); project-wide host
            // and catalog lookups intentionally run on the full landscape.
            var lookupSymbols = BuildLookupSymbols(contextSymbols, currentModuleName);

            // Member access resolution: a qualifier is present when the hovered
            // token was preceded by a dot in member access position.
            if (!string.IsNullOrEmpty(qualifier))
            {
                var memberHover = TryResolveMemberAccess(word, qualifier!, contextSymbols, lookupSymbols, currentModuleName, priorQualifiers, includeLeadingComment, leadingCommentMaxLength);
                if (memberHover != null)
                {
                    return memberHover;
                }
            }

            // Check built-in functions
            var builtInFunc = VBABuiltInFunctionCatalog.Instance.GetFunction(word);
            if (builtInFunc != null)
            {
                return new HoverInfo
                {
                    Title = builtInFunc.Keyword,
                    Description = $"{builtInFunc.Description}\n\n{builtInFunc.GetSignature()}\n\nExample: {builtInFunc.Example}"
                };
            }

            // Check host functions (Excel/Access/Word/etc.)
            var hostFunc = VBAHostFunctionCatalog.Instance.GetFunction(word);
            if (hostFunc != null)
            {
                return new HoverInfo
                {
                    Title = $"{hostFunc.Keyword}  {hostFunc.OriginLabel}",
                    Description = $"{hostFunc.Description}\n\n{hostFunc.GetSignature()}\n\nExample: {hostFunc.Example}"
                };
            }

            // Check constants
            var constant = VBAConstantsCatalog.Instance.GetConstant(word);
            if (constant != null)
            {
                return new HoverInfo { Title = constant.Name, Description = $"{constant.Description}\n\nType: {constant.Type}\nValue: {constant.Value}" };
            }

            // Check enum members
            var enumMember = VBAEnumsCatalog.Instance.GetEnumMember(word);
            if (enumMember != null)
            {
                return new HoverInfo { Title = enumMember.Name, Description = $"{enumMember.Description}\n\nValue: {enumMember.Value}" };
            }

            // Check statements
            var statement = VBAStatementsCatalog.Instance.GetStatement(word);
            if (statement != null)
            {
                return new HoverInfo { Title = statement.Keyword, Description = $"{statement.Description}\n\nSyntax: {statement.Syntax}\n\nExample: {statement.Example}" };
            }

            // Check context symbols (variables, functions defined in current context)
            if (lookupSymbols.Count > 0)
            {
                var enclosingProcedureName = FindEnclosingProcedureName(lookupSymbols, currentModuleName, currentLine);

                // A local declaration in the enclosing procedure (Dim/Set or a
                // parameter) takes precedence over a callable with the same name.
                if (!string.IsNullOrEmpty(enclosingProcedureName) && !string.IsNullOrEmpty(currentModuleName))
                {
                    var localSymbol = lookupSymbols.FirstOrDefault(s =>
                        s.Name.Equals(word, StringComparison.OrdinalIgnoreCase)
                        && s.ModuleName.Equals(currentModuleName, StringComparison.OrdinalIgnoreCase)
                        && s.Scope.Equals(enclosingProcedureName!, StringComparison.OrdinalIgnoreCase));

                    if (localSymbol != null)
                    {
                        return new HoverInfo
                        {
                            Title = localSymbol.Name,
                            Description = BuildSymbolDescription(localSymbol, contextSymbols),
                            DefinitionSymbol = GetGoToDefinitionSymbol(localSymbol)
                        };
                    }
                }

                // Resolve function/sub declarations FIRST, prefer definition in the current module
                var callableCandidates = lookupSymbols
                    .Where(s => s.Name.Equals(word, StringComparison.OrdinalIgnoreCase)
                        && (s.SymbolType == VBASymbolType.Function
                            || s.SymbolType == VBASymbolType.Sub
                            || s.SymbolType == VBASymbolType.Property
                            || s.SymbolType == VBASymbolType.Event))
                    .ToList();

                // Callables win over non-local variables of the same name, so a module variable
                // that shadows a procedure name is not shown here.
                if (callableCandidates.Count > 0)
                {
                    var callable = SelectBestCallableMatch(callableCandidates, currentModuleName);
                    return new HoverInfo
                    {
                        Title = callable.Name,
                        Description = BuildCallableDescription(callable, contextSymbols, includeLeadingComment, leadingCommentMaxLength),
                        DefinitionSymbol = GetGoToDefinitionSymbol(callable)
                    };
                }

                // Then resolve other symbol types, prefer the symbol in the enclosing procedure,
                // then in current module, then in any module
                var allCandidates = lookupSymbols
                    .Where(s => s.Name.Equals(word, StringComparison.OrdinalIgnoreCase))
                    .ToList();

                if (allCandidates.Count > 0)
                {
                    var symbol = SelectBestSymbolMatch(allCandidates, currentModuleName, enclosingProcedureName);
                    return new HoverInfo
                    {
                        Title = symbol.Name,
                        Description = BuildSymbolDescription(symbol, contextSymbols),
                        DefinitionSymbol = GetGoToDefinitionSymbol(symbol)
                    };
                }
            }

            // Type/library object names (e.g. when the token is the type of a
            // Dim/New declaration) resolve to their class description.
            var objectType = VBAObjectMemberCatalog.Instance.GetObjectType(word)
                ?? VBAObjectMemberCatalog.Instance.GetGlobalInstanceType(word);
            if (objectType != null)
            {
                // This note is a literal, while BuildObjectMemberHover uses the resource string
                // Strings.Hover_ReferenceRequired.
                var referenceNote = objectType.RequiresReference
                    ? " (Referenz erforderlich)"
                    : string.Empty;
                return new HoverInfo
                {
                    Title = word,
                    Description = $"Built-in {objectType.Library} class — {objectType.Description}\n\nLibrary: {objectType.Library}{referenceNote}"
                };
            }

            return null;
        }

        /// <summary>
        /// Finds the procedure (Function/Sub/Property) whose scope encloses the
        /// given line in the given module.
        /// </summary>
        /// <param name="symbols">All available symbols.</param>
        /// <param name="moduleName">The module containing the line.</param>
        /// <param name="line">1-based document line.</param>
        /// <returns>The enclosing callable name, or <c>null</c>.</returns>
        private static string? FindEnclosingProcedureName(List<VBASymbolInfo>? symbols, string? moduleName, int line)
        {
            if (symbols == null || line <= 0 || string.IsNullOrEmpty(moduleName))
            {
                return null;
            }

            // The first procedure whose line range contains the line wins. A symbol with EndLine 0
            // or below has no known end and never encloses anything.
            return symbols.FirstOrDefault(s =>
                (s.SymbolType == VBASymbolType.Function
                 || s.SymbolType == VBASymbolType.Sub
                 || s.SymbolType == VBASymbolType.Property)
                && s.EndLine > 0
                && s.ModuleName.Equals(moduleName, StringComparison.OrdinalIgnoreCase)
                && line >= s.Line
                && line <= s.EndLine)?.Name;
        }

        /// <summary>
        /// Resolves the best-matching non-callable symbol when multiple
        /// candidates share a name; prefers the enclosing procedure, then the
        /// module, then any other module.
        /// </summary>
        /// <param name="candidates">Name-matching symbols.</param>
        /// <param name="currentModuleName">The module hosting the hover context.</param>
        /// <param name="enclosingProcedureName">The enclosing procedure, if any.</param>
        /// <returns>The chosen symbol.</returns>
        private static VBASymbolInfo SelectBestSymbolMatch(List<VBASymbolInfo> candidates, string? currentModuleName, string? enclosingProcedureName)
        {
            if (candidates.Count == 1)
            {
                return candidates[0];
            }

            // Resolution order: the enclosing procedure, then module-level in the current module,
            // then the first candidate in list order.
            if (!string.IsNullOrEmpty(currentModuleName) && !string.IsNullOrEmpty(enclosingProcedureName))
            {
                var localSymbol = candidates.FirstOrDefault(s =>
                    s.ModuleName.Equals(currentModuleName, StringComparison.OrdinalIgnoreCase)
                    && s.Scope.Equals(enclosingProcedureName!, StringComparison.OrdinalIgnoreCase));
                if (localSymbol != null)
                {
                    return localSymbol;
                }
            }

            if (!string.IsNullOrEmpty(currentModuleName))
            {
                var moduleSymbol = candidates.FirstOrDefault(s =>
                    s.ModuleName.Equals(currentModuleName, StringComparison.OrdinalIgnoreCase)
                    && s.Scope.Equals("Module", StringComparison.OrdinalIgnoreCase));
                if (moduleSymbol != null)
                {
                    return moduleSymbol;
                }
            }

            // With several candidates and no better match, the result depends on the order of the
            // symbol list.
            return candidates[0];
        }

        private static VBASymbolInfo SelectBestCallableMatch(List<VBASymbolInfo> candidates, string? currentModuleName)
        {
            if (candidates.Count == 1)
            {
                return candidates[0];
            }

            if (!string.IsNullOrEmpty(currentModuleName))
            {
                // Procedures in the current module win over same-named procedures elsewhere.
                // Otherwise the first in list order is used.
                var moduleMatch = candidates.FirstOrDefault(s =>
                    s.ModuleName.Equals(currentModuleName, StringComparison.OrdinalIgnoreCase));
                if (moduleMatch != null)
                {
                    return moduleMatch;
                }
            }

            return candidates[0];
        }

        /// <summary>
        /// Returns a symbol from the current project that provides its own
        /// source location (function, sub, property, variable, constant, type,
        /// enum type or enum member), or <c>null</c> when no definition location
        /// exists.
        /// </summary>
        /// <param name="symbol">The resolved symbol.</param>
        /// <returns>The symbol, or <c>null</c> if it has no definition location.</returns>
        private static VBASymbolInfo? GetGoToDefinitionSymbol(VBASymbolInfo? symbol)
        {
            if (symbol == null)
            {
                return null;
            }

            var hasLocation = symbol.SymbolType == VBASymbolType.Function
                || symbol.SymbolType == VBASymbolType.Sub
                || symbol.SymbolType == VBASymbolType.Property
                || symbol.SymbolType == VBASymbolType.Variable
                || symbol.SymbolType == VBASymbolType.Constant
                || symbol.SymbolType == VBASymbolType.Type
                || symbol.SymbolType == VBASymbolType.Enum
                || symbol.SymbolType == VBASymbolType.EnumMember;

            // A jump target needs line, module and project. A symbol without a project name shows
            // no definition link even if the type qualifies. Parameters and events are never
            // targets.
            return hasLocation && symbol.Line > 0 && !string.IsNullOrEmpty(symbol.ModuleName)
                && !string.IsNullOrEmpty(symbol.ProjectName)
                ? symbol
                : null;
        }

        /// <summary>
        /// Builds the hover description for a function/sub/property: an optional
        /// leading comment block from the cached module source, the signature,
        /// the defining module, the return type and, except for Declare
        /// statements, the parameter list.
        /// </summary>
        private string BuildCallableDescription(VBASymbolInfo symbol, List<VBASymbolInfo>? allSymbols, bool includeLeadingComment = false, int maxCommentLength = 300)
        {
            var sb = new StringBuilder();

            if (includeLeadingComment)
            {
                var leadingComment = TryGetLeadingComment(symbol, maxCommentLength);
                if (!string.IsNullOrEmpty(leadingComment))
                {
                    // Each comment line is prefixed with "' " so the block reads like VBA comment
                    // source in the hover.
                    foreach (var commentLine in leadingComment!.Split('\n'))
                    {
                        sb.Append("' ").Append(commentLine).Append('\n');
                    }

                    sb.Append('\n');
                }
            }

            sb.Append(BuildCallableSignature(symbol, allSymbols));

            if (!string.IsNullOrEmpty(symbol.ModuleName))
            {
                sb.Append("\n\nDefined in: ");
                sb.Append(symbol.ModuleName);
            }

            if ((symbol.SymbolType == VBASymbolType.Function
                    || (symbol.SymbolType == VBASymbolType.Property && symbol.PropertyKind == "Get"))
                && !string.IsNullOrEmpty(symbol.DataType))
            {
                sb.Append("\nReturns: ");
                sb.Append(symbol.DataType);
            }

            // Declare statements carry no parameter list in their own body (the
            // signature already appends "(param list)" verbatim).
            var isDeclare = symbol.Modifiers.Any(m => m.Equals("Declare", StringComparison.OrdinalIgnoreCase));
            if (!isDeclare)
            {
                var parameters = GetParametersFor(symbol, allSymbols);
                if (parameters.Count > 0)
                {
                    sb.Append("\n\nParameters:");
                    foreach (var param in parameters)
                    {
                        sb.Append("\n  ");
                        sb.Append(FormatParameter(param));
                        if (!string.IsNullOrEmpty(param.DefaultValue))
                        {
                            sb.Append("  (default: ");
                            sb.Append(param.DefaultValue);
                            sb.Append(")");
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads the comment block preceding a procedure from the cached module source.
        /// </summary>
        /// <param name="symbol">The procedure symbol.</param>
        /// <param name="maxLength">The maximum comment length.</param>
        /// <returns>The comment text, or <c>null</c> when unavailable.</returns>
        private string? TryGetLeadingComment(VBASymbolInfo symbol, int maxLength)
        {
            // Without a cache there is no module source, so leading comments only appear for
            // providers built with a cache.
            if (_cache == null || symbol == null || string.IsNullOrEmpty(symbol.ModuleName))
            {
                return null;
            }

            var module = _cache.GetModule(symbol.ProjectName, symbol.ModuleName);
            if (module == null || string.IsNullOrEmpty(module.SourceCode))
            {
                return null;
            }

            return VBAProcedureCommentExtractor.ExtractLeadingComment(module.SourceCode, symbol.Line, maxLength);
        }

        /// <summary>
        /// Builds the hover description for a symbol.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="allSymbols">All symbols for context.</param>
        /// <returns>Hover description.</returns>
        private static string BuildSymbolDescription(VBASymbolInfo symbol, List<VBASymbolInfo>? allSymbols)
        {
            var sb = new StringBuilder();

            switch (symbol.SymbolType)
            {
                case VBASymbolType.Variable:
                    sb.Append(BuildVariableDeclaration(symbol));
                    if (!string.IsNullOrEmpty(symbol.ModuleName))
                    {
                        // Scope is compared with exact case here, while visibility checks compare
                        // "Module" ignoring case.
                        if (symbol.Scope == "Module")
                        {
                            sb.Append("\n\nDefined in: ");
                            sb.Append(symbol.ModuleName);
                        }
                        else
                        {
                            sb.Append("\n\nLocal variable in: ");
                            sb.Append(symbol.Scope);
                            sb.Append(" (");
                            sb.Append(symbol.ModuleName);
                            sb.Append(")");
                        }
                    }
                    else if (symbol.Scope != "Module")
                    {
                        sb.Append("\n\nLocal variable in: ");
                        sb.Append(symbol.Scope);
                    }
                    break;

                case VBASymbolType.Parameter:
                    sb.Append(FormatParameter(symbol));
                    // The parent is matched by name, in the parameter's own module first, then in
                    // list order across all modules.
                    var parentFunction = allSymbols?.Where(s =>
                        s.Name.Equals(symbol.Scope, StringComparison.OrdinalIgnoreCase) &&
                        (s.SymbolType == VBASymbolType.Function || s.SymbolType == VBASymbolType.Sub ||
                         s.SymbolType == VBASymbolType.Property || s.SymbolType == VBASymbolType.Event))
                        .OrderBy(s => string.Equals(s.ModuleName, symbol.ModuleName, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                        .FirstOrDefault();
                    if (parentFunction != null)
                    {
                        sb.Append("\n\nParameter of: ");
                        sb.Append(parentFunction.Name);
                        if (!string.IsNullOrEmpty(parentFunction.ModuleName))
                        {
                            sb.Append(" in ");
                            sb.Append(parentFunction.ModuleName);
                        }
                    }
                    else if (!string.IsNullOrEmpty(symbol.Scope) && symbol.Scope != "Module")
                    {
                        sb.Append("\n\nParameter of: ");
                        sb.Append(symbol.Scope);
                    }
                    break;

                case VBASymbolType.Constant:
                    sb.Append(BuildConstantDeclaration(symbol));
                    if (!string.IsNullOrEmpty(symbol.ModuleName))
                    {
                        sb.Append("\n\nDefined in: ");
                        sb.Append(symbol.ModuleName);
                    }
                    break;

                case VBASymbolType.Enum:
                    AppendModifiers(sb, symbol.Modifiers);
                    sb.Append("Enum ");
                    sb.Append(symbol.Name);
                    if (!string.IsNullOrEmpty(symbol.ModuleName))
                    {
                        sb.Append("\n\nDefined in: ");
                        sb.Append(symbol.ModuleName);
                    }
                    break;

                case VBASymbolType.Type:
                    AppendModifiers(sb, symbol.Modifiers);
                    sb.Append("Type ");
                    sb.Append(symbol.Name);
                    if (!string.IsNullOrEmpty(symbol.ModuleName))
                    {
                        sb.Append("\n\nDefined in: ");
                        sb.Append(symbol.ModuleName);
                    }
                    break;

                case VBASymbolType.EnumMember:
                    sb.Append("Enum ");
                    if (!string.IsNullOrEmpty(symbol.Scope))
                    {
                        sb.Append(symbol.Scope);
                        sb.Append(".");
                    }
                    sb.Append(symbol.Name);
                    if (!string.IsNullOrEmpty(symbol.DefaultValue))
                    {
                        sb.Append(" = ");
                        sb.Append(symbol.DefaultValue);
                    }
                    if (!string.IsNullOrEmpty(symbol.ModuleName))
                    {
                        sb.Append("\n\nDefined in: ");
                        sb.Append(symbol.ModuleName);
                    }
                    break;

                default:
                    sb.Append(BuildLegacyDescription(symbol));
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Restricts the compiler landscape to symbols visible from the hovered
        /// module: its own symbols plus symbols declared in other modules that
        /// are reachable (public module member or public enum type).
        /// </summary>
        /// <param name="contextSymbols">All symbols passed by the caller.</param>
        /// <param name="currentModuleName">The module hosting the hover context.</param>
        /// <returns>The lookup landscape for this hover.</returns>
        private static List<VBASymbolInfo> BuildLookupSymbols(List<VBASymbolInfo>? contextSymbols, string? currentModuleName)
        {
            if (contextSymbols == null)
            {
                return new List<VBASymbolInfo>();
            }

            // With no current module, all symbols are treated as visible, so the local and
            // module-preference steps later find nothing to prefer.
            if (string.IsNullOrEmpty(currentModuleName))
            {
                return contextSymbols;
            }

            var enumsByName = BuildEnumIndex(contextSymbols);
            var lookup = new List<VBASymbolInfo>();
            foreach (var symbol in contextSymbols)
            {
                if (IsSymbolVisibleInModule(symbol, currentModuleName!, enumsByName))
                {
                    lookup.Add(symbol);
                }
            }

            return lookup;
        }

        /// <summary>
        /// Indexes enum type symbols by their declaring name.
        /// </summary>
        /// <param name="allSymbols">All symbols.</param>
        /// <returns>Enum symbols keyed by enum name.</returns>
        private static Dictionary<string, List<VBASymbolInfo>> BuildEnumIndex(List<VBASymbolInfo> allSymbols)
        {
            var enumsByName = new Dictionary<string, List<VBASymbolInfo>>(StringComparer.OrdinalIgnoreCase);
            foreach (var symbol in allSymbols)
            {
                if (symbol.SymbolType == VBASymbolType.Enum)
                {
                    if (!enumsByName.TryGetValue(symbol.Name, out var enums))
                    {
                        enums = new List<VBASymbolInfo>();
                        enumsByName[symbol.Name] = enums;
                    }

                    enums.Add(symbol);
                }
            }

            return enumsByName;
        }

        /// <summary>
        /// Reports whether a symbol can be referenced from a given module.
        /// </summary>
        /// <param name="symbol">The candidate symbol.</param>
        /// <param name="currentModuleName">The hovered module.</param>
        /// <param name="enumsByName">Enum symbols keyed by enum name.</param>
        /// <returns><c>true</c> if visible; otherwise <c>false</c>.</returns>
        private static bool IsSymbolVisibleInModule(
            VBASymbolInfo? symbol,
            string currentModuleName,
            Dictionary<string, List<VBASymbolInfo>> enumsByName)
        {
            if (symbol == null)
            {
                return false;
            }

            // Symbols without a module name are treated as global and always visible.
            if (string.IsNullOrEmpty(symbol.ModuleName)
                || symbol.ModuleName.Equals(currentModuleName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // Enum members carry no modifiers of their own in this check. Their visibility follows
            // the declaring enum, matched by Scope, which holds the enum name.
            if (symbol.SymbolType == VBASymbolType.EnumMember)
            {
                return IsEnumMemberVisible(symbol, enumsByName);
            }

            // Procedure-local symbols of other modules are never visible. A module-level symbol is
            // visible when it is public.
            return string.Equals(symbol.Scope, "Module", StringComparison.OrdinalIgnoreCase)
                   && IsPublicSymbol(symbol);
        }

        /// <summary>
        /// Reports whether an enum member is publicly reachable from another module.
        /// </summary>
        /// <param name="symbol">The enum member symbol.</param>
        /// <param name="enumsByName">Enum symbols keyed by enum name.</param>
        /// <returns><c>true</c> if the enum member is publicly reachable; otherwise <c>false</c>.</returns>
        private static bool IsEnumMemberVisible(VBASymbolInfo symbol, Dictionary<string, List<VBASymbolInfo>> enumsByName)
        {
            if (symbol == null || enumsByName == null)
            {
                return false;
            }

            if (!enumsByName.TryGetValue(symbol.Scope ?? string.Empty, out var matchingEnums))
            {
                return false;
            }

            // The declaring enum must be in the member's own module, unless either side has no
            // module. This prevents a public enum of the same name in another module from exposing
            // it.
            var declaringEnum = matchingEnums.FirstOrDefault(s =>
                string.IsNullOrEmpty(symbol.ModuleName)
                || string.IsNullOrEmpty(s.ModuleName)
                || s.ModuleName.Equals(symbol.ModuleName, StringComparison.OrdinalIgnoreCase));

            if (declaringEnum == null)
            {
                return false;
            }

            return IsPublicSymbol(declaringEnum);
        }

        /// <summary>
        /// Reports whether a symbol is publicly exposed.
        /// </summary>
        /// <param name="symbol">The candidate symbol.</param>
        /// <returns><c>true</c> if the symbol is public; otherwise <c>false</c>.</returns>
        private static bool IsPublicSymbol(VBASymbolInfo? symbol)
        {
            // A variable or constant is public only when marked Public or Global.
            if (symbol?.SymbolType == VBASymbolType.Variable || symbol?.SymbolType == VBASymbolType.Constant)
            {
                return symbol.Modifiers?.Any(m => m.Equals("Public", StringComparison.OrdinalIgnoreCase) || m.Equals("Global", StringComparison.OrdinalIgnoreCase)) == true;
            }

            // Any other symbol with no modifiers counts as public. This includes a null symbol,
            // which therefore returns true.
            if (symbol?.Modifiers == null || symbol.Modifiers.Count == 0)
            {
                return true;
            }

            return !symbol.Modifiers.Any(m => m.Equals("Private", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Builds the declaration signature for a callable symbol.
        /// </summary>
        private static string BuildCallableSignature(VBASymbolInfo symbol, List<VBASymbolInfo>? allSymbols)
        {
            var sb = new StringBuilder();
            AppendModifiers(sb, symbol.Modifiers);

            switch (symbol.SymbolType)
            {
                case VBASymbolType.Function:
                    sb.Append("Function ");
                    break;
                case VBASymbolType.Sub:
                    sb.Append("Sub ");
                    break;
                case VBASymbolType.Property:
                    // A Property without a recorded kind is shown as "Property Get".
                    var kind = string.IsNullOrEmpty(symbol.PropertyKind) ? "Get" : symbol.PropertyKind;
                    sb.Append("Property ");
                    sb.Append(kind);
                    sb.Append(" ");
                    break;
                default:
                    sb.Append(symbol.SymbolType);
                    sb.Append(" ");
                    break;
            }

            sb.Append(symbol.Name);

            // For a Declare statement the documentation holds the raw suffix after
            // the name (e.g. " Alias "CreateFile"").
            var isDeclare = symbol.Modifiers.Any(m => m.Equals("Declare", StringComparison.OrdinalIgnoreCase));
            // For Declare statements, Documentation is printed verbatim between the name and the
            // parenthesized parameters.
            if (isDeclare && !string.IsNullOrEmpty(symbol.Documentation))
            {
                sb.Append(" ");
                sb.Append(symbol.Documentation);
            }

            sb.Append("(");

            var parameters = GetParametersFor(symbol, allSymbols);
            if (parameters.Count > 0)
            {
                sb.Append(string.Join(", ", parameters.Select(FormatParameter)));
            }

            sb.Append(")");

            if (!string.IsNullOrEmpty(symbol.DataType))
            {
                var isReturnTypedMember = symbol.SymbolType == VBASymbolType.Function
                    || (symbol.SymbolType == VBASymbolType.Property && symbol.PropertyKind == "Get");
                if (isReturnTypedMember)
                {
                    sb.Append(" As ");
                    sb.Append(symbol.DataType);
                }
            }

            return sb.ToString();
        }

        private static string BuildVariableDeclaration(VBASymbolInfo symbol)
        {
            var sb = new StringBuilder();
            // Explicit modifiers replace "Dim". A local variable without modifiers is shown
            // without a keyword.
            if (symbol.Modifiers.Count > 0)
            {
                AppendModifiers(sb, symbol.Modifiers);
            }
            else if (symbol.Scope == "Module")
            {
                sb.Append("Dim ");
            }

            sb.Append(symbol.Name);
            if (!string.IsNullOrEmpty(symbol.DataType))
            {
                sb.Append(" As ");
                sb.Append(symbol.DataType);
            }

            return sb.ToString();
        }

        private static string BuildConstantDeclaration(VBASymbolInfo symbol)
        {
            var sb = new StringBuilder();
            AppendModifiers(sb, symbol.Modifiers);
            sb.Append("Const ");
            sb.Append(symbol.Name);
            if (!string.IsNullOrEmpty(symbol.DataType))
            {
                sb.Append(" As ");
                sb.Append(symbol.DataType);
            }

            if (!string.IsNullOrEmpty(symbol.DefaultValue))
            {
                sb.Append(" = ");
                sb.Append(symbol.DefaultValue);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets the parameter symbols declared for a callable (function/sub/property),
        /// in declaration order.
        /// </summary>
        /// <param name="callable">The callable symbol.</param>
        /// <param name="allSymbols">All available symbols.</param>
        /// <returns>The parameter symbols, ordered by declaration.</returns>
        private static List<VBASymbolInfo> GetParametersFor(VBASymbolInfo callable, List<VBASymbolInfo>? allSymbols)
        {
            if (allSymbols == null)
            {
                return new List<VBASymbolInfo>();
            }

            // Only symbols in the callable's module, or without a module, are searched, so
            // same-named procedures in other modules do not leak their parameters.
            var visibleSymbols = allSymbols.Where(s =>
                string.IsNullOrEmpty(callable.ModuleName)
                || string.IsNullOrEmpty(s.ModuleName)
                || s.ModuleName.Equals(callable.ModuleName, StringComparison.OrdinalIgnoreCase)).ToList();

            // The parameter range ends at the next procedure or event declared after this
            // callable, or at int.MaxValue when it is the last one.
            var rangeEnd = visibleSymbols
                .Where(s =>
                    (s.SymbolType == VBASymbolType.Function
                        || s.SymbolType == VBASymbolType.Sub
                        || s.SymbolType == VBASymbolType.Property
                        || s.SymbolType == VBASymbolType.Event)
                    && (s.Line > callable.Line || (s.Line == callable.Line && s.Column > callable.Column)))
                .Select(s => (s.Line, s.Column))
                .DefaultIfEmpty((Line: int.MaxValue, Column: int.MaxValue))
                .Min();

            // Parameters are found by Scope name plus position range. This separates overloaded
            // names such as "Property Get X" and "Property Let X", which share a scope name but
            // have different declaration positions.
            return visibleSymbols
                .Where(s => s.SymbolType == VBASymbolType.Parameter
                    && s.Scope.Equals(callable.Name, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(callable.ModuleName) || string.IsNullOrEmpty(s.ModuleName) || s.ModuleName.Equals(callable.ModuleName, StringComparison.OrdinalIgnoreCase))
                    && (s.Line > callable.Line || (s.Line == callable.Line && s.Column >= callable.Column))
                    && (s.Line < rangeEnd.Line || (s.Line == rangeEnd.Line && s.Column < rangeEnd.Column)))
                .OrderBy(s => s.Line)
                .ThenBy(s => s.Column)
                .ToList();
        }

        /// <summary>
        /// Formats a parameter symbol for signature display, including modifiers.
        /// </summary>
        private static string FormatParameter(VBASymbolInfo param)
        {
            var sb = new StringBuilder();
            foreach (var modifier in param.Modifiers)
            {
                sb.Append(modifier);
                sb.Append(" ");
            }

            sb.Append(param.Name);
            if (!string.IsNullOrEmpty(param.DataType))
            {
                sb.Append(" As ");
                sb.Append(param.DataType);
            }

            return sb.ToString();
        }

        private static void AppendModifiers(StringBuilder sb, List<string> modifiers)
        {
            if (modifiers == null || modifiers.Count == 0)
            {
                return;
            }

            sb.Append(string.Join(" ", modifiers));
            sb.Append(" ");
        }

        /// <summary>
        /// Resolves a word against a known member qualifier.
        /// </summary>
        /// <param name="memberName">The hovered member name.</param>
        /// <param name="qualifier">The qualifier.</param>
        /// <param name="allSymbols">All symbols with previous resolution history.</param>
        /// <param name="lookupSymbols">Symbols visible from the hover module.</param>
        /// <param name="currentModuleName">The module hosting the hover; "Me" resolves to it.</param>
        /// <param name="priorQualifiers">Qualifiers outer to the direct qualifier of a dotted chain.</param>
        /// <param name="includeLeadingComment">Whether to prepend the comment block preceding a procedure.</param>
        /// <param name="leadingCommentMaxLength">The maximum length of that comment block.</param>
        /// <returns>Hover information or <c>null</c>.</returns>
        private HoverInfo? TryResolveMemberAccess(string memberName, string qualifier, List<VBASymbolInfo>? allSymbols, List<VBASymbolInfo>? lookupSymbols, string? currentModuleName = null, IReadOnlyList<string>? priorQualifiers = null, bool includeLeadingComment = false, int leadingCommentMaxLength = 300)
        {
            allSymbols ??= new List<VBASymbolInfo>();
            lookupSymbols ??= new List<VBASymbolInfo>();

            // The qualifier "Me" resolves to the module hosting the hover --
            // unless it is the base of a deeper chain ("Me.Controls.X"), which
            // is resolved through the chain below.
            var isMeQualifier = qualifier.Equals("Me", StringComparison.OrdinalIgnoreCase)
                && (priorQualifiers == null || priorQualifiers.Count == 0);
            if (isMeQualifier && !string.IsNullOrEmpty(currentModuleName))
            {
                qualifier = currentModuleName!;
            }

            // The qualifier may be a variable/parameter; resolve its declared
            // data type and look the member up on that type.
            var qualifierSymbol = lookupSymbols.FirstOrDefault(s =>
                (s.Name.Equals(qualifier, StringComparison.OrdinalIgnoreCase))
                && (s.SymbolType == VBASymbolType.Variable || s.SymbolType == VBASymbolType.Parameter));

            var className = qualifierSymbol?.DataType;

            // The qualifier may also be a module in the current project,
            // used directly.
            if (string.IsNullOrEmpty(className)
                && allSymbols.Any(s => !string.IsNullOrEmpty(s.ModuleName)
                                    && s.ModuleName.Equals(qualifier, StringComparison.OrdinalIgnoreCase)))
            {
                className = qualifier;
            }

            // ...or a built-in library object type used directly (e.g. "Err.Number",
            // "Application.Version").
            if (string.IsNullOrEmpty(className)
                && VBAObjectMemberCatalog.Instance.ContainsObjectType(qualifier))
            {
                className = qualifier;
            }

            // A dotted chain (priorQualifiers non-empty) means the qualifier is
            // an intermediate element, e.g. "CustomDocumentProperties" of
            // "ThisWorkbook.CustomDocumentProperties.Range"; resolve its type by
            // walking the chain from its base.
            if (string.IsNullOrEmpty(className) && priorQualifiers != null && priorQualifiers.Count > 0)
            {
                className = ResolveChainedQualifierType(qualifier, priorQualifiers, allSymbols, lookupSymbols, currentModuleName);
            }

            if (string.IsNullOrEmpty(className))
            {
                // No local qualifier: the VBA global objects (Selection, ActiveCell,
                // Err, ...) serve as host-independent qualifiers.
                var global = VBAObjectMemberCatalog.Instance.GetGlobalInstanceType(qualifier);
                var globalMember = global?.GetMember(memberName);
                if (globalMember != null)
                {
                    return BuildObjectMemberHover(qualifier, global!, globalMember);
                }

                // A "Me" qualifier falls back to the Access Form/Report members.
                if (isMeQualifier)
                {
                    var selfMemberHover = TryResolveHostSelfMemberHover(memberName);
                    if (selfMemberHover != null)
                    {
                        return selfMemberHover;
                    }
                }

                // The qualifier may be a library name ("Excel.xlDown",
                // "VBA.MsgBox").
                var libraryHover = TryResolveLibraryMemberHover(qualifier, memberName);
                if (libraryHover != null)
                {
                    return libraryHover;
                }

                // A user Enum qualifier has no class type; the enum branch below resolves it.
                if (!lookupSymbols.Any(s => s.SymbolType == VBASymbolType.Enum
                    && s.Name.Equals(qualifier, StringComparison.OrdinalIgnoreCase)))
                {
                    return null;
                }
            }

            // --- Class module method/property resolution ---
            // Resolve the hovered member against callables declared in the
            // module named by the qualifier type.
            var classMethod = allSymbols.FirstOrDefault(s =>
                s.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase)
                && s.ModuleName.Equals(className, StringComparison.OrdinalIgnoreCase)
                && (s.SymbolType == VBASymbolType.Function
                    || s.SymbolType == VBASymbolType.Sub
                    || s.SymbolType == VBASymbolType.Property));

            if (classMethod != null)
            {
                return new HoverInfo
                {
                    Title = $"{className}.{classMethod.Name}",
                    Description = BuildCallableDescription(classMethod, allSymbols, includeLeadingComment, leadingCommentMaxLength),
                    DefinitionSymbol = GetGoToDefinitionSymbol(classMethod)
                };
            }

            // Resolve the hovered member against variables and constants
            // declared in that module.
            var classSymbol = allSymbols.FirstOrDefault(s =>
                s.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase)
                && s.ModuleName.Equals(className, StringComparison.OrdinalIgnoreCase)
                && (s.SymbolType == VBASymbolType.Variable || s.SymbolType == VBASymbolType.Constant));

            if (classSymbol != null)
            {
                return new HoverInfo
                {
                    Title = $"{className}.{classSymbol.Name}",
                    Description = BuildSymbolDescription(classSymbol, allSymbols),
                    DefinitionSymbol = GetGoToDefinitionSymbol(classSymbol)
                };
            }

            // --- Library object member resolution ---
            // The qualifier type is an object type of a library object model;
            // only its documented members are considered.
            var objectType = VBAObjectMemberCatalog.Instance.GetObjectType(className);
            var objectMember = objectType?.GetMember(memberName);
            if (objectMember != null)
            {
                return BuildObjectMemberHover(className, objectType!, objectMember);
            }

            // Self-access ("Me.Caption" / "Me.Form") in a form or report module
            // resolves against the Access object models.
            if (isMeQualifier)
            {
                var selfMemberHover = TryResolveHostSelfMemberHover(memberName);
                if (selfMemberHover != null)
                {
                    return selfMemberHover;
                }
            }

            // --- Enum member resolution (e.g. qualifier "CursorType" → enum name) ---
            var enumSymbol = lookupSymbols.FirstOrDefault(s =>
                s.Name.Equals(qualifier, StringComparison.OrdinalIgnoreCase)
                && s.SymbolType == VBASymbolType.Enum);

            if (enumSymbol != null)
            {
                var enumMember = allSymbols.FirstOrDefault(s =>
                    s.SymbolType == VBASymbolType.EnumMember
                    && s.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase)
                    && s.Scope.Equals(enumSymbol.Name, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(enumSymbol.ModuleName) || string.IsNullOrEmpty(s.ModuleName)
                        || s.ModuleName.Equals(enumSymbol.ModuleName, StringComparison.OrdinalIgnoreCase)));

                if (enumMember != null)
                {
                    return new HoverInfo
                    {
                        Title = $"{enumSymbol.Name}.{enumMember.Name}",
                        Description = BuildSymbolDescription(enumMember, allSymbols),
                        DefinitionSymbol = GetGoToDefinitionSymbol(enumMember)
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves the type of an intermediate qualifier within a dotted
        /// member-access chain such as
        /// "ThisWorkbook.CustomDocumentProperties.Range". The base qualifier
        /// ("ThisWorkbook") is resolved first, then the remaining elements
        /// (outer prior qualifiers and the direct qualifier) are followed
        /// through the object member catalog.
        /// </summary>
        /// <param name="qualifier">The direct qualifier preceding the hovered token.</param>
        /// <param name="priorQualifiers">The outer qualifiers, outermost first.</param>
        /// <param name="allSymbols">All symbols with previous resolution history.</param>
        /// <param name="lookupSymbols">Symbols visible from the hover module.</param>
        /// <param name="currentModuleName">The module hosting the hover; "Me" resolves to it.</param>
        /// <returns>The resolved object type name, or <c>null</c>.</returns>
        private static string? ResolveChainedQualifierType(
            string qualifier,
            IReadOnlyList<string> priorQualifiers,
            List<VBASymbolInfo> allSymbols,
            List<VBASymbolInfo> lookupSymbols,
            string? currentModuleName)
        {
            // priorQualifiers[0] is the chain base. The remaining prior elements plus the direct
            // qualifier form the member path in order. For "A.B.C.X" the base is "A" and the path
            // is [B, C].
            var baseName = priorQualifiers[0];
            var memberChain = new List<string>(priorQualifiers.Count);
            for (var i = 1; i < priorQualifiers.Count; i++)
            {
                memberChain.Add(priorQualifiers[i]);
            }

            memberChain.Add(qualifier);

            var isMeBase = baseName.Equals("Me", StringComparison.OrdinalIgnoreCase);

            // A "Me" base resolves to the module hosting the hover.
            var baseType = isMeBase && !string.IsNullOrEmpty(currentModuleName)
                ? currentModuleName!
                : ResolveDirectQualifierType(baseName, allSymbols, lookupSymbols);

            var resolved = string.IsNullOrEmpty(baseType)
                ? null
                : VBAObjectMemberCatalog.Instance.ResolveMemberChainReturnType(baseType!, memberChain);

            // For a "Me" base, retry the chain on the Access Form and Report
            // object types.
            if (string.IsNullOrEmpty(resolved) && isMeBase)
            {
                resolved = VBAObjectMemberCatalog.Instance.ResolveMemberChainReturnType("Access.Form", memberChain)
                    ?? VBAObjectMemberCatalog.Instance.ResolveMemberChainReturnType("Access.Report", memberChain);
            }

            return resolved;
        }

        /// <summary>
        /// Resolves a direct (non-chained) qualifier token to an object type
        /// name: local symbols with a declared data type, module names in the
        /// current project, built-in library object types, and global instance
        /// properties such as Err.
        /// </summary>
        /// <param name="name">The qualifier identifier.</param>
        /// <param name="allSymbols">All symbols.</param>
        /// <param name="lookupSymbols">Symbols visible from the hover module.</param>
        /// <returns>The object type name, or <c>null</c>.</returns>
        private static string? ResolveDirectQualifierType(string name, List<VBASymbolInfo> allSymbols, List<VBASymbolInfo> lookupSymbols)
        {
            var symbol = lookupSymbols.FirstOrDefault(s =>
                s.Name.Equals(name, StringComparison.OrdinalIgnoreCase)
                && (s.SymbolType == VBASymbolType.Variable || s.SymbolType == VBASymbolType.Parameter));

            if (!string.IsNullOrEmpty(symbol?.DataType))
            {
                return symbol!.DataType;
            }

            if (allSymbols.Any(s => !string.IsNullOrEmpty(s.ModuleName)
                                    && s.ModuleName.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                return name;
            }

            if (VBAObjectMemberCatalog.Instance.ContainsObjectType(name))
            {
                return name;
            }

            // Global instance names are last and yield the catalog type name rather than the
            // qualifier text.
            return VBAObjectMemberCatalog.Instance.GetGlobalInstanceType(name)?.Name;
        }

        /// <summary>
        /// Resolves a member of Me within a form or report class module against
        /// the Access object models.
        /// </summary>
        /// <param name="memberName">The hovered member name.</param>
        /// <returns>Hover information or <c>null</c> if the member is unknown.</returns>
        private static HoverInfo? TryResolveHostSelfMemberHover(string memberName)
        {
            // Form members are looked up before Report members, so a member present on both is
            // shown as Form.
            foreach (var typeName in new[] { "Access.Form", "Access.Report" })
            {
                var type = VBAObjectMemberCatalog.Instance.GetObjectType(typeName);
                var member = type?.GetMember(memberName);
                if (member != null)
                {
                    return BuildObjectMemberHover("Me", type!, member);
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves a member qualified by a library name (e.g. "Excel.xlDown" or
        /// "VBA.MsgBox") against the function and constant catalogs of that
        /// host. Returns null when the qualifier is not a known library or the
        /// member is unknown on that host.
        /// </summary>
        /// <param name="qualifier">The host qualifier (VBA, Excel, Access, ...).</param>
        /// <param name="memberName">The hovered member name.</param>
        /// <returns>Hover information or <c>null</c> if the member is unknown.</returns>
        private static HoverInfo? TryResolveLibraryMemberHover(string qualifier, string memberName)
        {
            if (!LibraryQualifiers.TryGetValue(qualifier, out var host))
            {
                return null;
            }

            // "VBA." only matches host-independent entries. A constant tied to a host is not found
            // through "VBA.".
            if (host == VBAHostApplication.None)
            {
                // VBA.-qualified elements resolve to built-in functions and
                // host-independent constants.
                if (VBABuiltInFunctionCatalog.Instance.ContainsFunction(memberName))
                {
                    var function = VBABuiltInFunctionCatalog.Instance.GetFunction(memberName)!;
                    return new HoverInfo { Title = $"VBA.{function.Keyword}", Description = function.Description };
                }

                var standardConstant = VBAConstantsCatalog.Instance.GetConstant(memberName);
                if (standardConstant != null && standardConstant.OriginHost == VBAHostApplication.None)
                {
                    return new HoverInfo { Title = $"VBA.{standardConstant.Name}", Description = standardConstant.Description };
                }

                return null;
            }

            var hostFunction = VBAHostFunctionCatalog.Instance.GetFunction(memberName);
            // OriginHost is a flag set, so a function or constant shared by several hosts matches
            // any of their library qualifiers.
            if (hostFunction != null && (hostFunction.OriginHost & host) != 0)
            {
                return new HoverInfo { Title = $"{qualifier}.{hostFunction.Keyword}", Description = hostFunction.Description };
            }

            var constant = VBAConstantsCatalog.Instance.GetConstant(memberName);
            if (constant != null && (constant.OriginHost & host) != 0)
            {
                return new HoverInfo { Title = $"{qualifier}.{constant.Name}", Description = constant.Description };
            }

            return null;
        }

        /// <summary>
        /// Builds hover information for a documented object member.
        /// </summary>
        private static HoverInfo BuildObjectMemberHover(string displayQualifier, VBAObjectType type, VBAObjectMember member)
        {
            var sb = new StringBuilder();
            sb.Append(member.Description);
            sb.Append("\n\n");
            sb.Append(member.Kind == VBAObjectMemberKind.Property ? "Property: " : "Method: ");
            sb.Append(member.GetSignature());
            if (!string.IsNullOrEmpty(member.Example))
            {
                sb.Append("\n\nExample: ");
                sb.Append(member.Example);
            }

            sb.Append("\n\nLibrary: ");
            sb.Append(type.Library);
            if (type.RequiresReference)
            {
                sb.Append(Strings.Hover_ReferenceRequired);
            }

            return new HoverInfo { Title = $"{displayQualifier}.{member.Name}", Description = sb.ToString() };
        }

        /// <summary>
        /// Gets signature help for the function at the current position.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="line">The current line (1-based).</param>
        /// <param name="column">The current column (1-based).</param>
        /// <returns>Signature help, or <c>null</c> if no function found.</returns>
        public SignatureHelp? GetSignatureHelp(string vbaCode, int line, int column)
        {
            var allSymbols = _parser.GetSymbols(vbaCode);
            string? functionName = null;
            var activeParameterIndex = 0;

            // Try to find an enclosing function call context first
            if (TryGetFunctionCallContext(vbaCode, line, column, out functionName, out activeParameterIndex))
            {
                if (string.IsNullOrWhiteSpace(functionName))
                {
                    return null;
                }
            }
            else
            {
                // Fall back to token context for completeness
                var currentToken = _parser.GetContextAtPosition(vbaCode, line, column);
                if (currentToken == null || string.IsNullOrWhiteSpace(currentToken.Value.Text))
                {
                    return null;
                }

                functionName = currentToken.Value.Text;
            }

            // Check built-in functions
            var builtInFunc = VBABuiltInFunctionCatalog.Instance.GetFunction(functionName);
            if (builtInFunc != null)
            {
                return new SignatureHelp
                {
                    FunctionName = builtInFunc.Keyword,
                    ReturnType = builtInFunc.ReturnType,
                    Parameters = builtInFunc.Parameters.Select(p => new ParameterInfo
                    {
                        Name = p.Name,
                        Type = p.Type,
                        Modifiers = BuildParameterModifiers(p.IsOptional, p.IsByRef),
                        DefaultValue = p.DefaultValue
                    }).ToList(),
                    ActiveParameterIndex = activeParameterIndex
                };
            }

            // Check host functions (Excel, Access, ...)
            var hostFunc = VBAHostFunctionCatalog.Instance.GetFunction(functionName);
            if (hostFunc != null)
            {
                return new SignatureHelp
                {
                    FunctionName = $"{hostFunc.Keyword}  {hostFunc.OriginLabel}",
                    ReturnType = hostFunc.ReturnType,
                    Parameters = hostFunc.Parameters.Select(p => new ParameterInfo
                    {
                        Name = p.Name,
                        Type = p.Type,
                        Modifiers = BuildParameterModifiers(p.IsOptional, p.IsByRef),
                        DefaultValue = p.DefaultValue
                    }).ToList(),
                    ActiveParameterIndex = activeParameterIndex
                };
            }

            // Check user-defined functions
            var userFunction = allSymbols.FirstOrDefault(s =>
                (s.SymbolType == VBASymbolType.Function || s.SymbolType == VBASymbolType.Sub || s.SymbolType == VBASymbolType.Event) &&
                s.Name.Equals(functionName, StringComparison.OrdinalIgnoreCase));

            if (userFunction == null)
            {
                return null;
            }

            var parameters = GetParametersFor(userFunction, allSymbols);
            return new SignatureHelp
            {
                FunctionName = userFunction.Name,
                ReturnType = userFunction.DataType,
                Parameters = parameters.Select(p => new ParameterInfo
                {
                    Name = p.Name,
                    Type = p.DataType,
                    Modifiers = p.Modifiers,
                    DefaultValue = p.DefaultValue
                }).ToList(),
                ActiveParameterIndex = activeParameterIndex
            };
        }

        /// <summary>
        /// Builds a compact list of parameter modifiers for built-in/callable parameters.
        /// </summary>
        /// <param name="isOptional">Whether the parameter is optional.</param>
        /// <param name="isByRef">Whether the parameter is passed by reference.</param>
        /// <returns>List containing the Optional and ByRef/ByVal tags.</returns>
        private static List<string> BuildParameterModifiers(bool isOptional, bool isByRef)
        {
            var modifiers = new List<string>();
            if (isOptional)
            {
                modifiers.Add("Optional");
            }

            // Every catalog parameter gets exactly one passing tag, ByVal when not ByRef.
            modifiers.Add(isByRef ? "ByRef" : "ByVal");
            return modifiers;
        }

        /// <summary>
        /// Tries to get function call context (unbalanced parenthesis) at a given position.
        /// </summary>
        /// <param name="vbaCode">The VBA source code.</param>
        /// <param name="line">The 1-based cursor line.</param>
        /// <param name="column">The 1-based cursor column.</param>
        /// <param name="functionName">The enclosing function name.</param>
        /// <param name="activeParameterIndex">The zero-based active parameter index.</param>
        /// <returns><c>true</c> if an enclosing function was found; otherwise <c>false</c>.</returns>
        private static bool TryGetFunctionCallContext(string vbaCode, int line, int column, out string functionName, out int activeParameterIndex)
        {
            functionName = string.Empty;
            activeParameterIndex = 0;

            if (string.IsNullOrEmpty(vbaCode))
            {
                return false;
            }

            var lines = vbaCode.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            if (line < 1 || line > lines.Length)
            {
                return false;
            }

            var lineStartIndex = 0;
            for (var i = 0; i < line - 1; i++)
            {
                lineStartIndex += lines[i].Length;
                // The separator width is read at the offset just past this line's text: a "\r\n"
                // pair adds 2, any other terminator adds 1. For lines "ab\r\ncd", line 2 starts at
                // 2 + 2 = 4, which keeps the offset in step with the Split over "\r\n", "\n" and
                // "\r".
                lineStartIndex += lineStartIndex + 1 < vbaCode.Length && vbaCode[lineStartIndex] == '\r' && vbaCode[lineStartIndex + 1] == '\n' ? 2 : 1;
            }

            var lineText = lines[line - 1];
            // The column is clamped into [0, line length], so a cursor past the end of the line
            // scans up to the line end and never reads into the next line. Column 0 or below maps
            // to the line start.
            var localIndex = Math.Max(0, Math.Min(lineText.Length, column - 1));
            var absoluteIndex = lineStartIndex + localIndex;

            if (TryGetFunctionCallContextAtIndex(vbaCode, absoluteIndex, out functionName, out activeParameterIndex))
            {
                return true;
            }

            if (column > 0)
            {
                // Some editors report cursor positions at token boundaries or after typing.
                // Retry one character to the right to stabilize detection in these paths.
                var absoluteIndexRight = lineStartIndex + Math.Max(0, Math.Min(lineText.Length, column));
                return TryGetFunctionCallContextAtIndex(vbaCode, absoluteIndexRight, out functionName, out activeParameterIndex);
            }

            return false;
        }

        private static bool TryGetFunctionCallContextAtIndex(string vbaCode, int absoluteIndex, out string functionName, out int activeParameterIndex)
        {
            functionName = string.Empty;
            activeParameterIndex = 0;

            if (string.IsNullOrEmpty(vbaCode))
            {
                return false;
            }

            absoluteIndex = Math.Max(0, Math.Min(vbaCode.Length, absoluteIndex));
            if (absoluteIndex == 0)
            {
                return false;
            }

            var openParenthesisStack = new Stack<int>();
            var inString = false;

            // Only characters before the cursor are scanned, so a "(" typed at the cursor is not
            // yet part of the call context. Every quote toggles string state, and a doubled ""
            // inside a string toggles twice and leaves the state unchanged.
            for (int i = 0; i < absoluteIndex; i++)
            {
                var ch = vbaCode[i];
                if (ch == '"')
                {
                    inString = !inString;
                    continue;
                }

                if (inString)
                {
                    continue;
                }

                if (ch == '(')
                {
                    openParenthesisStack.Push(i);
                }
                else if (ch == ')' && openParenthesisStack.Count > 0)
                {
                    openParenthesisStack.Pop();
                }
            }

            if (openParenthesisStack.Count == 0)
            {
                return false;
            }

            // The innermost unclosed parenthesis wins. In "Foo(1, Bar(2" the name is Bar, not Foo.
            var openParenthesisIndex = openParenthesisStack.Peek();
            var functionEnd = openParenthesisIndex - 1;

            // Whitespace between the name and "(" is skipped, so "Foo (" resolves the same as
            // "Foo(".
            while (functionEnd >= 0 && char.IsWhiteSpace(vbaCode[functionEnd]))
            {
                functionEnd--;
            }

            // A "(" preceded by an operator or another "(" is a grouping parenthesis, not a call,
            // so there is no call context.
            if (functionEnd < 0 || !IsIdentifierChar(vbaCode[functionEnd]))
            {
                return false;
            }

            var functionStart = functionEnd;
            while (functionStart >= 0 && IsIdentifierChar(vbaCode[functionStart]))
            {
                functionStart--;
            }

            var tokenStart = functionStart + 1;
            var tokenLength = functionEnd - functionStart;
            functionName = vbaCode.Substring(tokenStart, tokenLength).Trim();
            if (string.IsNullOrEmpty(functionName))
            {
                return false;
            }

            // Only commas at nesting depth 0 after the open parenthesis count. In "Foo(a, Bar(b,
            // c), d" the cursor after "d" gives index 2, because the comma inside Bar's
            // parentheses is skipped.
            var commaCount = 0;
            var nestedParenthesisDepth = 0;
            inString = false;
            for (var i = openParenthesisIndex + 1; i < absoluteIndex; i++)
            {
                var ch = vbaCode[i];
                if (ch == '"')
                {
                    inString = !inString;
                    continue;
                }

                if (inString)
                {
                    continue;
                }

                if (ch == '(')
                {
                    nestedParenthesisDepth++;
                }
                else if (ch == ')' && nestedParenthesisDepth > 0)
                {
                    nestedParenthesisDepth--;
                }
                else if (ch == ',' && nestedParenthesisDepth == 0)
                {
                    commaCount++;
                }
            }

            // The active index is the number of separating commas and is never checked against the
            // parameter count, so it can exceed the last parameter index.
            activeParameterIndex = commaCount;
            return true;
        }

        /// <summary>
        /// Identifier characters for call names match those used in the qualifier scan: letters,
        /// digits and underscore.
        /// </summary>
        private static bool IsIdentifierChar(char ch) => char.IsLetterOrDigit(ch) || ch == '_';

        /// <summary>
        /// Converts VBA symbols to suggestion items.
        /// </summary>
        /// <param name="symbols">The symbols.</param>
        /// <param name="currentToken">The current token.</param>
        /// <returns>List of suggestion items.</returns>
        private List<SuggestionItem> GetSymbolSuggestions(List<VBASymbolInfo> symbols, VBATokenContext? currentToken)
        {
            var suggestions = new List<SuggestionItem>();
            foreach (var symbol in symbols)
            {
                SuggestionKind kind;
                switch (symbol.SymbolType)
                {
                    case VBASymbolType.Function:
                        kind = SuggestionKind.Function;
                        break;
                    case VBASymbolType.Sub:
                        kind = SuggestionKind.Method;
                        break;
                    case VBASymbolType.Variable:
                        kind = SuggestionKind.Variable;
                        break;
                    case VBASymbolType.Constant:
                        kind = SuggestionKind.Constant;
                        break;
                    case VBASymbolType.Property:
                        kind = SuggestionKind.Property;
                        break;
                    case VBASymbolType.Type:
                        kind = SuggestionKind.Class;
                        break;
                    case VBASymbolType.Enum:
                        kind = SuggestionKind.Enum;
                        break;
                    case VBASymbolType.EnumMember:
                        kind = SuggestionKind.EnumMember;
                        break;
                    case VBASymbolType.Event:
                        kind = SuggestionKind.Event;
                        break;
                    case VBASymbolType.Implements:
                        kind = SuggestionKind.Interface;
                        break;
                    default:
                        kind = SuggestionKind.Text;
                        break;
                }

                // Every symbol is offered, including parameters and locals of other procedures,
                // with no filtering by the current token.
                suggestions.Add(new SuggestionItem
                {
                    Label = symbol.Name,
                    Kind = kind,
                    Detail = symbol.DataType,
                    Documentation = BuildLegacyDescription(symbol),
                    InsertText = symbol.Name
                });
            }
            return suggestions;
        }

        /// <summary>
        /// Creates keyword suggestions.
        /// </summary>
        /// <returns>List of keyword suggestions.</returns>
        private List<SuggestionItem> CreateKeywordSuggestions()
        {
            var keywords = new[] { "Sub", "Function", "End Sub", "End Function", "Dim", "Private", "Public", "Const", "If", "Then", "Else", "ElseIf", "End If", "For", "To", "Next", "Step", "While", "Wend", "Do", "Loop", "Until", "Select", "Case", "End Select", "With", "End With", "On Error", "Resume", "GoTo", "Integer", "Long", "String", "Double", "Boolean", "Variant", "Object", "Date", "True", "False", "Nothing", "Null", "ByVal", "ByRef", "Optional", "ParamArray", "As", "New", "Set", "Let", "Call" };
            return keywords.Select(kw => new SuggestionItem { Label = kw, Kind = SuggestionKind.Keyword, Detail = "VBA Keyword", InsertText = kw }).ToList();
        }

        /// <summary>
        /// Creates built-in function suggestions from catalog.
        /// </summary>
        /// <returns>List of built-in function suggestions.</returns>
        private List<SuggestionItem> CreateBuiltInFunctionSuggestions()
        {
            var builtInFunctions = VBABuiltInFunctionCatalog.Instance.GetAllFunctions();
            var suggestions = new List<SuggestionItem>(builtInFunctions.Count);
            foreach (var func in builtInFunctions)
            {
                suggestions.Add(new SuggestionItem
                {
                    Label = func.Keyword,
                    Kind = SuggestionKind.Function,
                    Detail = func.GetSignature() ?? "",
                    Documentation = func.Description,
                    InsertText = func.Keyword
                });
            }
            return suggestions;
        }

        /// <summary>
        /// Creates host function suggestions (Excel, Access, Word, PowerPoint,
        /// Outlook, ...) from the VBAHostFunctionCatalog.
        /// </summary>
        /// <returns>List of host function suggestions.</returns>
        private List<SuggestionItem> CreateHostFunctionSuggestions()
        {
            var hostFunctions = VBAHostFunctionCatalog.Instance.GetAllFunctions();
            var suggestions = new List<SuggestionItem>(hostFunctions.Count);
            foreach (var func in hostFunctions)
            {
                suggestions.Add(new SuggestionItem
                {
                    Label = func.Keyword,
                    Kind = SuggestionKind.Function,
                    Detail = func.GetSignature() + "  " + func.OriginLabel,
                    Documentation = func.Description,
                    InsertText = func.Keyword
                });
            }
            return suggestions;
        }

        /// <summary>
        /// Creates constant suggestions from catalog.
        /// </summary>
        /// <returns>List of constant suggestions.</returns>
        private List<SuggestionItem> CreateConstantSuggestions()
        {
            var constants = VBAConstantsCatalog.Instance.GetAllConstants();
            var suggestions = new List<SuggestionItem>(constants.Count);
            foreach (var constant in constants)
            {
                suggestions.Add(new SuggestionItem
                {
                    Label = constant.Name,
                    Kind = SuggestionKind.Constant,
                    Detail = $"{constant.Type} = {constant.Value}",
                    Documentation = constant.Description,
                    InsertText = constant.Name
                });
            }
            return suggestions;
        }

        /// <summary>
        /// Creates enum suggestions from catalog.
        /// </summary>
        /// <returns>List of enum suggestions.</returns>
        private List<SuggestionItem> CreateEnumSuggestions()
        {
            var enums = VBAEnumsCatalog.Instance.GetAllEnums();
            // Enum suggestions hold each enum followed by its members, so the total length is not
            // known ahead and the list is not presized.
            var suggestions = new List<SuggestionItem>();
            foreach (var enumitem in enums)
            {
                suggestions.Add(new SuggestionItem
                {
                    Label = enumitem.Name,
                    Kind = SuggestionKind.Enum,
                    Detail = $"Enum with {enumitem.Members.Count} members",
                    Documentation = enumitem.Description,
                    InsertText = enumitem.Name
                });
                foreach (var member in enumitem.Members)
                {
                    suggestions.Add(new SuggestionItem
                    {
                        Label = member.Name,
                        Kind = SuggestionKind.EnumMember,
                        Detail = $"{enumitem.Name} = {member.Value}",
                        Documentation = member.Description,
                        InsertText = member.Name
                    });
                }
            }
            return suggestions;
        }

        /// <summary>
        /// Creates statement suggestions from catalog.
        /// </summary>
        /// <returns>List of statement suggestions.</returns>
        private List<SuggestionItem> CreateStatementSuggestions()
        {
            var statements = VBAStatementsCatalog.Instance.GetAllStatements();
            var suggestions = new List<SuggestionItem>(statements.Count);
            foreach (var stmt in statements)
            {
                suggestions.Add(new SuggestionItem
                {
                    Label = stmt.Keyword,
                    Kind = SuggestionKind.Keyword,
                    Detail = stmt.Syntax,
                    Documentation = stmt.Description,
                    InsertText = stmt.Keyword
                });
            }
            return suggestions;
        }

        /// <summary>
        /// Builds legacy description for backward compatibility.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <returns>Legacy description string.</returns>
        private static string BuildLegacyDescription(VBASymbolInfo symbol)
        {
            var sb = new StringBuilder();
            if (symbol.Modifiers.Count > 0)
            {
                sb.Append(string.Join(" ", symbol.Modifiers));
                sb.Append(" ");
            }

            sb.Append(symbol.SymbolType.ToString());
            sb.Append(" ");
            sb.Append(symbol.Name);
            if (!string.IsNullOrEmpty(symbol.DataType))
            {
                sb.Append(" As ");
                sb.Append(symbol.DataType);
            }

            if (!string.IsNullOrEmpty(symbol.Scope) && symbol.Scope != "Module")
            {
                sb.Append(" (in " + symbol.Scope + ")");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds hover information for literal tokens (numbers, strings, date literals and booleans).
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>Hover information describing the literal.</returns>
        private static HoverInfo BuildLiteralHoverInfo(VBATokenContext token)
        {
            string title;
            string description;
            var value = token.Text ?? string.Empty;

            switch (token.TokenType)
            {
                // Token types are matched by their grammar names with exact case. An unlisted type
                // falls through to a generic Variant literal.
                case "STRINGLITERAL":
                    title = "String Literal";
                    description = $"Type: String\nValue: {value}\n\nA sequence of characters enclosed in double quotation marks.";
                    break;

                case "INTEGERLITERAL":
                case "SHORTLITERAL":
                    title = "Integer Literal";
                    description = $"Type: Long\nValue: {value}\n\nAn integer constant. VBA stores integer literals internally as Long (32-bit).";
                    break;

                case "DOUBLELITERAL":
                    title = "Floating-Point Literal";
                    description = $"Type: Double\nValue: {value}\n\nA double-precision floating-point number (64-bit IEEE 754).";
                    break;

                case "HEXLITERAL":
                    title = "Hexadecimal Literal";
                    description = $"Type: Long\nValue: {value}\n\nA hexadecimal integer constant. Notation: &H<digits>.";
                    break;

                case "OCTLITERAL":
                    title = "Octal Literal";
                    description = $"Type: Long\nValue: {value}\n\nAn octal integer constant. Notation: &O<digits>.";
                    break;

                case "DATELITERAL":
                    title = "Date Literal";
                    description = $"Type: Date\nValue: {value}\n\nA date or time value enclosed in hash signs (#). Format: #MM/DD/YYYY# or #HH:MM:SS AM/PM#.";
                    break;

                case "TRUE":
                    title = "Boolean Literal: True";
                    description = "Type: Boolean\nValue: True (-1)\n\nRepresents the boolean value \"true\".";
                    break;

                case "FALSE":
                    title = "Boolean Literal: False";
                    description = "Type: Boolean\nValue: False (0)\n\nRepresents the boolean value \"false\".";
                    break;

                case "NOTHING":
                    title = "Nothing";
                    description = "Type: Object\n\nSets an object variable to no reference.\n\nUsage: Set obj = Nothing\n\nReleases the object reference and resets the variable to an empty state.";
                    break;

                case "NULL_":
                    title = "Null";
                    description = "Type: Variant\n\nRepresents an invalid or missing value (e.g. in database queries).\n\nNote: Null ≠ Nothing ≠ Empty. Check with IsNull(expression).";
                    break;

                default:
                    title = "Literal";
                    description = $"Type: Variant\nValue: {value}";
                    break;
            }

            return new HoverInfo
            {
                Title = title,
                Description = description
            };
        }

        /// <summary>
        /// Maps library qualifiers (VBA, Access, Excel, ...) to their host flags,
        /// used to resolve host-qualified members such as "Excel.xlDown".
        /// </summary>
        private static readonly Dictionary<string, VBAHostApplication> LibraryQualifiers =
            new Dictionary<string, VBAHostApplication>(StringComparer.OrdinalIgnoreCase)
            {
                ["VBA"] = VBAHostApplication.None,
                ["Access"] = VBAHostApplication.Access,
                ["Excel"] = VBAHostApplication.Excel,
                ["Word"] = VBAHostApplication.Word,
                ["PowerPoint"] = VBAHostApplication.PowerPoint,
                ["Outlook"] = VBAHostApplication.Outlook
            };
    }
}
