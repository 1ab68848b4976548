/*
 * xUnit tests that run VBAParser over small VBA source strings. They check the parse result flags,
 * error positions, timeout handling, token classification, lookup by position, symbol extraction,
 * With blocks, module options, and that the token numbers VBATokenContext keeps privately match
 * the generated VBALexer. Lines in the assertions count from 1 and columns count from 0. The
 * Module constant and BigModule supply most of the input, and many expected line numbers are tied
 * to Module's exact layout.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using LanneVel.Core;
using LanneVel.Core.Generated;
using Xunit;
using VBAParser = LanneVel.Core.VBAParser;

namespace LanneVel.Tests
{
    public class ParserTests
    {
        internal const string Module =
            "Option Explicit\nOption Compare Text\nOption Base 1\n" +
            "Private m As Object\n" +
            "Private Enum Shades\n  Red = 1\nEnd Enum\n" +
            "Declare PtrSafe Function GetTickCount Lib \"kernel32\" () As Long\n" +
            "Public Function F(ByVal a As Long, Optional b$ = \"x\") As String\n" +
            "  Dim c As New Collection\n" +
            "  Set d = CreateObject(\"Scripting.Dictionary\")\n" +
            "  With d\n    With New Collection\n    End With\n  End With\n" +
            "End Function\n" +
            "Static Property Get P() As Long\nEnd Property\n";

        /// <summary>
        /// Each procedure adds three lines, so 4000 procedures give 12000 lines, enough input for
        /// the 1 ms timeout test to run out before parsing ends.
        /// </summary>
        internal static string BigModule(int procedures)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < procedures; i++)
                sb.Append($"Sub S{i}()\n    x = {i} + 1\nEnd Sub\n");
            return sb.ToString();
        }

        [Fact]
        public void Parse_CleanModule_TakesSllPassOnly()
        {
            // No errors and no full-context flag means the first, faster prediction pass alone
            // accepted the whole module.
            var result = new VBAParser().Parse(Module);

            Assert.False(result.HasErrors);
            Assert.False(result.UsedFullContextFallback);
            Assert.NotNull(result.ParseTree);
        }

        [Fact]
        public void Parse_BadCode_FallsBackToLlAndReportsErrorPosition()
        {
            const string bad = "Sub A()\n  x = \nEnd Sub\n";
            var result = new VBAParser().Parse(bad);

            Assert.True(result.HasErrors && result.UsedFullContextFallback);
            var error = Assert.Single(result.Errors);
            Assert.Equal((2, 6), (error.Line, error.Column));

            // With two-stage prediction off, the same input still gives exactly one error, but the
            // fallback flag stays false because no second pass runs.
            var singleStage = new VBAParser { UseTwoStagePrediction = false }.Parse(bad);
            Assert.Equal((1, false), (singleStage.Errors.Count, singleStage.UsedFullContextFallback));
            Assert.Throws<ArgumentNullException>(() => new VBAParser().Parse(null!));
        }

        [Fact]
        public void Parse_WithLineOffset_MovesLexerAndParserErrors()
        {
            var result = new VBAParser().Parse("Sub A()\n  x = 1 ~ 2\nEnd Sub\n", System.Threading.Timeout.InfiniteTimeSpan, 100);

            Assert.Contains(result.Errors, e => e.Message.StartsWith("token recognition error at: '~'"));
            Assert.All(result.Errors, e => Assert.Equal(102, e.Line));
        }

        [Fact]
        public void Parse_TimeoutExceeded_ReturnsTimeoutResultWithoutTree()
        {
            var parser = new VBAParser();
            // A timeout result carries a single error at (0, 0) and no tree. The later
            // GetTokenContexts and ExtractModuleData calls must handle that null tree by returning
            // empty results rather than failing.
            var result = parser.Parse(BigModule(4000), TimeSpan.FromMilliseconds(1));

            Assert.True(result.IsTimedOut);
            Assert.True(result.HasErrors);
            var error = Assert.Single(result.Errors);
            Assert.Equal((0, 0), (error.Line, error.Column));
            Assert.Null(result.ParseTree);
            Assert.Empty(parser.GetTokenContexts(result));
            Assert.Empty(parser.ExtractModuleData(result).Symbols);
        }

        [Fact]
        public void GetTokenContexts_ClassifiesEveryCharacterOfTheSource()
        {
            const string source = "If x = True Then Debug.Print \"s\", 1 ' note\n";
            var tokens = new VBAParser().GetTokenContexts(source);

            // Joining all token texts must rebuild the source exactly, so whitespace, the newline
            // and the trailing comment each have their own token.
            Assert.Equal(source, string.Concat(tokens.Select(t => t.Text)));
            VBATokenCategory Category(string text) => tokens.First(t => t.Text == text).Category;
            Assert.Equal(VBATokenCategory.Keyword, Category("If"));
            Assert.Equal(VBATokenCategory.Identifier, Category("x"));
            Assert.Equal(VBATokenCategory.Operator, Category("="));
            // True is classed as a literal, not a keyword, so boolean constants sort with strings
            // and numbers.
            Assert.Equal(VBATokenCategory.Literal, Category("True"));
            Assert.Equal(VBATokenCategory.Literal, Category("\"s\""));
            Assert.Equal(VBATokenCategory.Punctuation, Category("."));
            Assert.Equal(VBATokenCategory.Comment, Category("' note"));
            Assert.Equal(VBATokenCategory.Whitespace, Category("\n"));
            var print = tokens.First(t => t.Text == "Print");
            // "Print" starts at column 23, counting from 0: "If x = True Then Debug." has 23
            // characters. TokenType holds the lexer's upper-case token name.
            Assert.Equal((1, 23, "PRINT"), (print.Line, print.Column, print.TokenType));
        }

        [Fact]
        public void GetContextAtPosition_MatchesColumnJustAfterToken_FirstTokenWins()
        {
            var parser = new VBAParser();

            // Column 3 is just past "Dim" (columns 0 to 2) and is also where the space starts; the
            // earlier token, "Dim", wins. Column 4 in the same way gives the space rather than
            // "x".
            Assert.Equal("Dim", parser.GetContextAtPosition("Dim x As Long", 1, 3)?.Text);
            Assert.Equal(" ", parser.GetContextAtPosition("Dim x As Long", 1, 4)?.Text);
            Assert.Equal("x", parser.GetContextAtPosition("Dim x As Long", 1, 5)?.Text);
            Assert.Null(parser.GetContextAtPosition("Dim x As Long", 2, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => parser.GetContextAtPosition("x", 0, 0));
        }

        [Fact]
        public void ExtractModuleData_ReadsSymbolsWithBlocksAndOptions()
        {
            var parser = new VBAParser();
            var data = parser.ExtractModuleData(parser.Parse(Module));
            // Each symbol with the given name becomes one string, and duplicates are joined by " |
            // ". DefaultValue, PropertyKind and Documentation are run together with no separator,
            // so text such as Lib "kernel32" or Get shows up at the end.
            string Describe(string name) => string.Join(" | ", data.Symbols.Where(s => s.Name == name)
                .Select(s => $"{s.SymbolType} {s.DataType} {s.Scope} {s.Line}-{s.EndLine} [{string.Join(",", s.Modifiers)}] {s.DefaultValue}{s.PropertyKind}{s.Documentation}"));

            // An EndLine of 0 means the symbol has no closing line; only procedures such as F
            // (9-16) and P (17-18) carry one.
            Assert.Equal("Variable Object Module 4-0 [Private] ", Describe("m"));
            Assert.Equal("Enum  Module 5-0 [Private] ", Describe("Shades"));
            Assert.Equal("EnumMember Shades Shades 6-0 [] 1", Describe("Red"));
            Assert.Equal("Function Long Module 8-8 [Declare,PtrSafe] Lib \"kernel32\"", Describe("GetTickCount"));
            Assert.Equal("Function String Module 9-16 [Public] ", Describe("F"));
            Assert.Equal("Parameter String F 9-0 [Optional] \"x\"", Describe("b"));
            Assert.Equal("Variable Collection F 10-0 [] ", Describe("c"));
            Assert.Equal("Variable Scripting.Dictionary F 11-0 [] ", Describe("d"));
            Assert.Equal("Property Long Module 17-18 [Static] Get", Describe("P"));

            Assert.Equal(new[] { "With d (12..15, depth 1)", "With New Collection (13..14, depth 2)" },
                data.WithBlocks.Select(w => w.ToString()));
            Assert.Equal("Scripting.Dictionary", parser.GetWithBlocks("Sub A()\n  With CreateObject(\"Scripting.Dictionary\")\n  End With\nEnd Sub\n").Single().ResolvedTypeName);

            var options = data.ModuleOptions;
            Assert.True(options.HasOptionExplicit && options.HasOptionBase && !options.HasOptionPrivateModule);
            Assert.Equal(VBAOptionCompareMode.Text, options.OptionCompare);
            Assert.Equal(1, options.OptionBaseValue);
        }

        [Fact]
        public void PropertySymbols_TakeTheColumnOfTheirName()
        {
            var symbols = new VBAParser().GetSymbols("Public Property Get Title() As String\nEnd Property\n" +
                "Property Let Title(v As String)\nEnd Property\nFriend Property Set Item(v As Object)\nEnd Property\n");

            // Property columns point at the name, not the keyword. Title follows "Public Property
            // Get " at 20, "Property Let " at 13, and Item follows "Friend Property Set " at 20.
            Assert.Equal(new[] { 20, 13, 20 }, symbols.Where(s => s.SymbolType == VBASymbolType.Property).Select(s => s.Column));
        }

        [Fact]
        public void GetSymbols_SetNarrowsUnknownTypesAndResolvesAliasesAfterTheWalk()
        {
            var symbols = new VBAParser().GetSymbols(
                "Private late As Object\nPrivate wb As Workbook\nPrivate ws As Worksheet\n" +
                "Sub A()\n  Set alias = src\n  Set src = New Collection\n  Set late = wb.Worksheets(1)\n  Set ws = New Collection\nEnd Sub\n" +
                "Sub B()\n  Dim d As Object\nEnd Sub\nSub C()\n  Dim d As Object\n  Set d = New Collection\nEnd Sub\n");
            VBASymbolInfo Find(string name) => symbols.Single(s => s.Name == name);

            // Set alias = src comes before src gets its type, yet alias still ends up as
            // Collection, so aliases are resolved only after the whole walk has finished.
            Assert.Equal(("Collection", "A"), (Find("alias").DataType, Find("alias").Scope));
            // A declared Object is narrowed by Set to Worksheet, while DeclaredDataType keeps the
            // original Object.
            Assert.Equal(("Worksheet", "Object"), (Find("late").DataType, Find("late").DeclaredDataType));
            // ws was declared as Worksheet, a known type, so the later Set to a Collection does
            // not replace it; only unknown types like Object are narrowed.
            Assert.Equal("Worksheet", Find("ws").DataType);
            // The two locals named d are tracked separately: B's stays Object and only C's,
            // assigned a New Collection, becomes Collection.
            Assert.Equal(new[] { "Object", "Collection" }, symbols.Where(s => s.Name == "d").Select(s => s.DataType));

            var scoped = new VBAParser().GetSymbols(
                "Private m As Object\nPrivate src As Range\n" +
                "Function GetSheet() As Object\n  Dim ws As Worksheet\n  Set GetSheet = ws\nEnd Function\n" +
                "Sub A()\n  Dim wb As Workbook\n  Set m = wb.Worksheets(1)\nEnd Sub\n" +
                "Sub C()\n  Dim wb As Workbook\n  Dim src As Object\n  Set src = wb.Worksheets(1)\n  Set alias = src\n" +
                "  Set dict = CreateObject(\"Scripting.Dictionary\", \"FileServer\")\nEnd Sub\n");
            // These cover a function narrowed through Set to its own name, a module field narrowed
            // from inside a Sub, and an alias that follows the local src rather than the
            // module-level Range. The two-argument CreateObject still yields the ProgID type.
            Assert.Equal(new[] { "Worksheet", "Worksheet", "Worksheet", "Scripting.Dictionary" },
                new[] { "GetSheet", "m", "alias", "dict" }.Select(n => scoped.Single(s => s.Name == n).DataType));
        }

        [Fact]
        public void TokenNumbers_HardCodedInTokenContext_MatchTheLexer()
        {
            // These TT_ constant names differ from the lexer field names, so each one is mapped to
            // the VBALexer field that holds the same token number.
            var aliases = new System.Collections.Generic.Dictionary<string, string>
            {
                ["FIRST_PUNCT"] = "T__0", ["LAST_PUNCT"] = "T__7", ["FIRST_KEYWORD"] = "ACCESS", ["LAST_KEYWORD"] = "XOR",
                ["FIRST_OPERATOR"] = "AMPERSAND", ["LAST_OPERATOR"] = "QUESTIONMARK", ["NULL"] = "NULL_"
            };
            var constants = typeof(VBATokenContext).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
                .Where(f => f.IsLiteral && f.Name.StartsWith("TT_")).ToList();

            // Reflection picks up every private static literal starting with "TT_". The count of
            // 26 makes adding or removing such a constant fail here until this test is updated.
            Assert.Equal(26, constants.Count);
            foreach (var field in constants)
            {
                var name = field.Name.Substring(3);
                var lexerField = typeof(VBALexer).GetField(aliases.TryGetValue(name, out var alias) ? alias : name);
                Assert.True(lexerField != null, field.Name);
                Assert.Equal(lexerField!.GetValue(null), field.GetValue(null));
            }

            // grammar-spec.md: punctuation literals 1-8, 177 keywords, the last three token numbers.
            Assert.Equal(new[] { "','", "';'", "'#'", "'.'", "'!'", "'%'", "'@'", "'$'" },
                Enumerable.Range(1, 8).Select(VBALexer.DefaultVocabulary.GetLiteralName));
            // ACCESS and XOR bound a keyword range of 177 token numbers, counting both ends.
            Assert.Equal(177, VBALexer.XOR - VBALexer.ACCESS + 1);
            Assert.Equal((205, 219, 220), (VBALexer.GUIDLITERAL, VBALexer.WS, VBALexer.IDENTIFIER));
        }
    }
}
