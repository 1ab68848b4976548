using System;
using System.Linq;
using System.Threading;
using LanneVel.Core;
using Xunit;

namespace LanneVel.Tests
{
    public class LanguageServiceTests
    {
        private const string Source =
            "Public Function Add2(ByVal a As Long, Optional ByVal b As Long = 2) As Long\n" +
            "    Add2 = a + b\n" +
            "End Function\n" +
            "Sub Main()\n" +
            "    Dim wb As Workbook\n" +
            "    Dim total As Long\n" +
            "    total = Add2(1, Len(\"a,b\")) + xlDown\n" +
            "    Debug.Print wb.Worksheets.Count, Excel.xlDown\n" +
            "End Sub\n";

        private const string Calls =
            "Function Fact(n As Long) As Long\n" +
            "    If n <= 1 Then\n        Fact = 1\n    Else\n        Fact = n * Fact(n - 1)\n    End If\n" +
            "End Function\n" +
            "Sub Run()\n    Dim Helper As Long\n    Helper = Fact(3)\n    x.Helper\nEnd Sub\n" +
            "Sub Helper()\nEnd Sub\n";

        private static VBACodeCache CacheWith(string module, string source)
        {
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", module, source);
            return cache;
        }

        [Fact]
        public void GetSuggestions_OffersModuleSymbolsAndCatalogEntries()
        {
            var items = new VBAContextMenuProvider().GetSuggestions(Source, 7, 5).Items;
            SuggestionKind KindOf(string label) => items.First(i => i.Label == label).Kind;

            Assert.Equal(SuggestionKind.Function, KindOf("Add2"));
            Assert.Equal(SuggestionKind.Method, KindOf("Main"));
            Assert.Equal(SuggestionKind.Variable, KindOf("total"));
            Assert.Equal(SuggestionKind.Keyword, KindOf("Dim"));
            Assert.Equal(SuggestionKind.Constant, KindOf("vbCrLf"));
            Assert.Equal(SuggestionKind.Enum, KindOf("VbMsgBoxStyle"));
            Assert.Contains(items, i => i.Label == "Len" && i.Kind == SuggestionKind.Function);
            // A host function's detail ends with its host label.
            Assert.Contains(items, i => i.Label == "DLookup" && i.Detail.EndsWith("[Access]"));
        }

        [Fact]
        public void GetSuggestionsFromCache_WithoutAddins_UsesOnlyTheModuleSymbols()
        {
            var cache = CacheWith("M", Source);
            cache.AddOrUpdateModule("Addin", "Lib", "Sub FromAddin()\nEnd Sub\n", isFromAddin: true);
            var provider = new VBAContextMenuProvider(cache);

            Assert.Contains(provider.GetSuggestionsFromCache("P", "M", 7, 5).Items, i => i.Label == "FromAddin");
            Assert.DoesNotContain(provider.GetSuggestionsFromCache("P", "M", 7, 5, includeAddins: false).Items, i => i.Label == "FromAddin");
            // A provider made without a cache cannot give cache-based suggestions.
            Assert.Throws<InvalidOperationException>(() => new VBAContextMenuProvider().GetSuggestionsFromCache("P", "M", 1, 1));
        }

        [Fact]
        public void GetHoverInfo_DescribesUserBuiltInHostAndQualifiedNames()
        {
            var provider = new VBAContextMenuProvider();

            var user = provider.GetHoverInfo(Source, 7, 14)!;
            Assert.Equal("Add2", user.Title);
            // The signature omits the default value; it appears at the end beside its parameter.
            Assert.StartsWith("Public Function Add2(ByVal a As Long, Optional ByVal b As Long) As Long\nReturns: Long", user.Description);
            Assert.EndsWith("Optional ByVal b As Long  (default: 2)", user.Description);
            Assert.Contains("Len(ByVal Expression As Variant) As Long", provider.GetHoverInfo(Source, 7, 22)!.Description);
            // Column 37 is inside xlDown; its hover ends with the enum type and value.
            Assert.EndsWith("Type: XlDirection\nValue: -4121", provider.GetHoverInfo(Source, 7, 37)!.Description);
            Assert.Equal("Workbook.Worksheets", provider.GetHoverInfo(Source, 8, 24)!.Title);
            Assert.Equal("Excel.xlDown", provider.GetHoverInfo(Source, 8, 46)!.Title);
        }

        [Fact]
        public void GetHoverInfo_LiteralsKeywordsAndOperators()
        {
            var provider = new VBAContextMenuProvider();

            Assert.Equal("String Literal", provider.GetHoverInfo(Source, 7, 27)!.Title);
            Assert.Equal("VBA-Keyword: As", provider.GetHoverInfo(Source, 5, 12)!.Description);
            Assert.Null(provider.GetHoverInfo(Source, 7, 33));
            Assert.Null(provider.GetHoverInfo(Source, 20, 1));
        }

        [Fact]
        public void GetHoverInfo_PropertyGet_ShowsItsReturnType()
        {
            const string source = "Property Get Total() As Double\nEnd Property\nSub Main()\n    x = Total\nEnd Sub\n";

            Assert.EndsWith("\nReturns: Double", new VBAContextMenuProvider().GetHoverInfo(source, 4, 11)!.Description);
        }

        [Fact]
        public void GetHoverInfo_OneBasedColumn_FindsLastCharacterAndOneCharacterNames()
        {
            var provider = new VBAContextMenuProvider();

            Assert.Equal("Add2", provider.GetHoverInfo(Source, 7, 16)?.Title);
            Assert.Equal("a", provider.GetHoverInfo(Source, 2, 12)?.Title);
        }

        [Fact]
        public void GetHoverInfo_UserEnumQualifier_PicksTheMemberOfThatEnum()
        {
            // Both enums have a member Red, so the qualifier Shades must pick the one with value
            // 1.
            const string source = "Enum Moods\n    Red = 5\nEnd Enum\nEnum Shades\n    Red = 1\nEnd Enum\nSub Main()\n    x = Shades.Red\nEnd Sub\n";

            var hover = new VBAContextMenuProvider().GetHoverInfo(source, 8, 17)!;
            Assert.Equal(("Shades.Red", "Enum Shades.Red = 1"), (hover.Title, hover.Description));
        }

        [Fact]
        public void GetHoverInfoForWord_PrefersTheOwnModulesParentAndPublicDeclarations_AndLinksLocals()
        {
            // Sheet1 and Sheet2 each have a Worksheet_Change with a parameter Target; A has
            // private total and LIMIT, B public ones, and C uses both names.
            var cache = CacheWith("Sheet1", "Private Sub Worksheet_Change(ByVal Target As Range)\nEnd Sub\n");
            cache.AddOrUpdateModule("P", "Sheet2", "Private Sub Worksheet_Change(ByVal Target As Range)\n    x = Target\nEnd Sub\n");
            cache.AddOrUpdateModule("P", "A", "Dim total As Long\nConst LIMIT = 5\nSub Foo()\n    Dim x As Long\n    x = total\nEnd Sub\n");
            cache.AddOrUpdateModule("P", "B", "Public total As Double\nPublic Const LIMIT = 10\n");
            cache.AddOrUpdateModule("P", "C", "Sub Bar()\n    y = total + LIMIT\nEnd Sub\n");
            var provider = new VBAContextMenuProvider(cache);
            HoverInfo Hover(string word, string module, int line) => provider.GetHoverInfoForWord(word, cache.GetAllSymbols(), null, module, line)!;

            // Target asked from Sheet2 goes to Sheet2's own handler.
            Assert.Contains("Parameter of: Worksheet_Change in Sheet2", Hover("Target", "Sheet2", 2).Description);
            var x = Hover("x", "A", 5).DefinitionSymbol!;
            Assert.Equal(("A", 4), (x.ModuleName, x.Line));
            // From C, A's private total and LIMIT are not visible, so both names go to B's public
            // declarations.
            Assert.Equal(new[] { "B", "B" }, new[] { "total", "LIMIT" }.Select(w => Hover(w, "C", 2).DefinitionSymbol!.ModuleName));
        }

        [Fact]
        public void GetSignatureHelp_FindsInnermostCallAndActiveParameter()
        {
            var provider = new VBAContextMenuProvider();

            // Column 20 is just after the first comma in Add2(1, so the active parameter is the
            // second, index 1.
            var outer = provider.GetSignatureHelp(Source, 7, 20)!;
            Assert.Equal(("Add2", "Long", 1), (outer.FunctionName, outer.ReturnType, outer.ActiveParameterIndex));
            Assert.Equal(new[] { "ByVal a As Long", "Optional ByVal b As Long" },
                outer.Parameters.Select(p => $"{string.Join(" ", p.Modifiers)} {p.Name} As {p.Type}"));

            // At column 30, the closing parenthesis of Len, Len is the innermost call, and the
            // comma inside "a,b" does not move the active index past 0.
            var inner = provider.GetSignatureHelp(Source, 7, 30)!;
            Assert.Equal(("Len", 0), (inner.FunctionName, inner.ActiveParameterIndex));
            // On the header of Main itself, Main is named; inside a Dim there is no call, giving
            // null.
            Assert.Equal("Main", provider.GetSignatureHelp(Source, 4, 7)?.FunctionName);
            Assert.Null(provider.GetSignatureHelp(Source, 5, 6));
        }

        [Fact]
        public void CompletionPrefixIndex_AnswersForCatalogNamesAndRebuiltProjectNames()
        {
            // The index covers catalog names and the names of the cache's projects, here a module
            // Zoo with Sub Zebra42.
            var index = new VBACompletionPrefixIndex(CacheWith("Zoo", "Sub Zebra42()\nEnd Sub\n"));

            // lef is matched ignoring case against the built-in Left.
            Assert.True(index.AnyNameStartsWith("lef"));
            Assert.False(index.AnyNameStartsWith("qqz"));
            Assert.True(index.AnyNameExtends("Le"));
            Assert.False(index.AnyNameExtends("Left"));
            // Project names are checked by polling for up to ten seconds, since they are found
            // only once the index has been rebuilt.
            Assert.True(SpinWait.SpinUntil(() => index.AnyNameStartsWith("zebra4") && index.AnyNameExtends("Zo"), 10000));
            // Dim and Wend are keywords that are not completable, while Kill is.
            Assert.True(VBACompletionPrefixIndex.IsNonCompletableKeyword("Dim") && VBACompletionPrefixIndex.IsNonCompletableKeyword("Wend"));
            Assert.False(VBACompletionPrefixIndex.IsNonCompletableKeyword("Kill"));
        }

        [Fact]
        public void FindReferences_ListsIdentifierHitsWithDeclarationsAndSkipsAddins()
        {
            var cache = CacheWith("M", Source);
            cache.AddOrUpdateModule("Addin", "Lib", "Sub X()\n    total = 1\nEnd Sub\n", isFromAddin: true);

            // The word is matched ignoring case, and add-in projects are skipped on request.
            var references = VBAReferenceFinder.FindReferences(cache, "TOTAL", includeAddins: false);

            // Each hit prints as project.module(line,column): followed by the source line; the Dim
            // is marked as a declaration.
            Assert.Equal(new[] { "P.M(6,9): Dim total As Long", "P.M(7,5): total = Add2(1, Len(\"a,b\")) + xlDown" },
                references.Select(r => r.ToString()));
            Assert.Equal(new[] { true, false }, references.Select(r => r.IsDeclaration));
            // Including add-ins adds the hit in Lib, giving three.
            Assert.Equal(3, VBAReferenceFinder.FindReferences(cache, "total").Count);
        }

        [Fact]
        public void FindReferencesAndCallGraph_FindNamesThatAreLexedAsKeywords()
        {
            // Name and Text are also VBA keywords, so the code must find them even when they are
            // lexed as keywords.
            var cache = CacheWith("M", "Sub Run()\n    Dim shelf As New Shelf\n    shelf.Name = \"A\"\n    Text\nEnd Sub\nSub Text()\nEnd Sub\n");
            cache.AddOrUpdateModule("P", "Shelf", "Public Property Get Name() As String\nEnd Property\nPublic Property Let Name(ByVal value As String)\nEnd Property\n", VBAModuleType.ClassModule);

            // Column 11 is Name after shelf., and column 21 is Name after "Public Property Get "
            // and "Public Property Let ".
            Assert.Equal(new[] { "P.M(3,11)", "P.Shelf(1,21)", "P.Shelf(3,21)" },
                VBAReferenceFinder.FindReferences(cache, "Name").Select(r => $"{r.ProjectName}.{r.ModuleName}({r.Line},{r.Column})"));
            Assert.Equal("Text", Assert.Single(VBACallGraphBuilder.BuildCallGraph(cache, "P", "M", "Run")!.Children).SymbolName);
        }

        [Fact]
        public void CallGraph_MarksRecursionAndSkipsLocalsAndMemberAccess()
        {
            var cache = CacheWith("R", Calls);

            // The procedure name is matched ignoring case.
            var run = VBACallGraphBuilder.BuildCallGraph(cache, "P", "R", "run")!;
            var fact = Assert.Single(run.Children);
            Assert.Equal(("Fact", 10, false), (fact.SymbolName, fact.Line, fact.IsRecursive));
            var self = Assert.Single(fact.Children);
            Assert.Equal(("Fact", 5, true), (self.SymbolName, self.Line, self.IsRecursive));
            Assert.Empty(self.Children);

            Assert.Equal("Fact", VBACallGraphBuilder.BuildCallGraphAtLocation(cache, "P", "R", 3)?.SymbolName);
            Assert.Null(VBACallGraphBuilder.BuildCallGraphAtLocation(cache, "P", "R", 40));
        }

        [Fact]
        public void FindTodos_MatchesWholeWordsInCommentsOnly()
        {
            var cache = CacheWith("M",
                "' FIXME at module level\nSub A()\n    ' todo: first\n    ' TODOLIST no\n    x = \"TODO\"\nEnd Sub\n");

            // Markers are trimmed and matched as whole words ignoring case, and the empty marker
            // adds nothing.
            var todos = VBATodoScanner.FindTodos(cache, new[] { "TODO", " fixme ", "" });

            // The reported marker is the given one trimmed, and the module-level hit has no
            // procedure, hence TrimEnd.
            Assert.Equal(new[] { "P.M(1,1): ' FIXME at module level fixme", "P.M(3,5): ' todo: first TODO A" },
                todos.Select(t => $"{t} {t.Marker} {t.ProcedureName}".TrimEnd()));
            // A marker of only spaces matches nothing.
            Assert.Empty(VBATodoScanner.FindTodos(cache, new[] { " " }));
        }

        [Fact]
        public void FindContainingProcedure_UsesInclusiveRangesAndSkipsDeclares()
        {
            var symbols = new VBAParser().GetSymbols(
                "Declare Sub Sleep Lib \"kernel32\" (ByVal ms As Long)\nSub A()\n    x = 1\nEnd Sub\n\nSub B()\nEnd Sub\n");

            Assert.Null(VBAProcedureLocator.FindContainingProcedure(symbols, 1));
            Assert.Equal("A", VBAProcedureLocator.FindContainingProcedure(symbols, 2)?.Name);
            Assert.Equal("A", VBAProcedureLocator.FindContainingProcedure(symbols, 4)?.Name);
            Assert.Null(VBAProcedureLocator.FindContainingProcedure(symbols, 5));
            Assert.Equal("B", VBAProcedureLocator.FindContainingProcedure(symbols, 7)?.Name);
        }

        [Fact]
        public void ExtractLeadingComment_CollectsTheCommentBlockAboveTheDeclaration()
        {
            Assert.Equal("one\ntwo", VBAProcedureCommentExtractor.ExtractLeadingComment("x = 1\n' one\r\n'two\nSub A()", 4, 0));
            // A blank line ends the block, so only the nearer comment is kept.
            Assert.Equal("near", VBAProcedureCommentExtractor.ExtractLeadingComment("' far\n\n' near\nSub A()", 4, 0));
            // A third argument of 4 cuts "abc def" to "abc…".
            Assert.Equal("abc…", VBAProcedureCommentExtractor.ExtractLeadingComment("' abc def\nSub A()", 2, 4));
            // No comment above, or a line past the end of the text, gives null.
            Assert.Null(VBAProcedureCommentExtractor.ExtractLeadingComment("Sub A()", 1, 0));
            Assert.Null(VBAProcedureCommentExtractor.ExtractLeadingComment("x\nSub A()", 9, 0));
        }

        [Fact]
        public void SourceRewriter_RoundTripsAndReplacesOneToken()
        {
            const string source = "Sub A()\r\n    x = 1 ' keep\r\n    x = x\r\nEnd Sub";

            // Unchanged text comes back exactly, including CRLF and the trailing comment.
            Assert.Equal(source, new VBASourceRewriter(source).GetText());
            var rewriter = new VBASourceRewriter(source);
            Assert.False(rewriter.TryFindToken(2, 5, "y", out _));
            Assert.True(rewriter.TryFindToken(3, 9, "X", out var token));
            rewriter.Replace(token, "y");
            // Only that one token changes, so "x = x" becomes "x = y".
            Assert.Equal(source.Replace("x = x", "x = y"), rewriter.GetText());
        }
    }
}
