/*
 * Tests for the LanneVel semantic analyzer: diagnostics per module, caching of project results,
 * symbol resolution and occurrence search, rename validation and scope filtering, public surface
 * fingerprints, unassigned reads, expression typing, the event handler name check and diagnostic
 * hints. Cache puts every module into one project named "P", and Analyze builds an analyzer for
 * that cache through VBASemanticAnalyzerFactory and analyzes "P", so a test gives only module
 * names, code and module types. The expression tests also parse the cached module and run
 * VBAExpressionTypeVisitor directly on one assignment found in the parse tree.
 */
using System.Linq;
using Antlr4.Runtime.Tree;
using LanneVel.Core;
using LanneVel.SemanticAnalysis;
using Xunit;
using VBAParser = LanneVel.Core.Generated.VBAParser;

namespace LanneVel.SemanticAnalysis.Tests
{
    public class AnalyzerTests
    {
        internal static VBACodeCache Cache(params (string Name, string Code, VBAModuleType Type)[] modules)
        {
            var cache = new VBACodeCache();
            foreach (var m in modules)
                cache.AddOrUpdateModule("P", m.Name, m.Code, m.Type);
            return cache;
        }

        internal static VBAProjectSemanticModel Analyze(params (string Name, string Code, VBAModuleType Type)[] modules)
            => VBASemanticAnalyzerFactory.CreateForCache(Cache(modules)).AnalyzeProject("P");

        /// <summary>
        /// One standard module named "M", the name the tests later look up with GetModule and
        /// ResolveAtCursor.
        /// </summary>
        internal static VBAProjectSemanticModel Analyze(string code) => Analyze(("M", code, VBAModuleType.StandardModule));

        /// <summary>
        /// A user type with the single member a, so reading .b through it is an invalid member
        /// access and assigning the whole record to a Long is a type mismatch.
        /// </summary>
        private const string Udt = "Type T\n a As Long\nEnd Type\n";
        /// <summary>
        /// P has one parameter with no ByVal, which VBA passes ByRef, so an argument like 1 + 2
        /// cannot be assigned back and two arguments are too many.
        /// </summary>
        private const string TakesByRef = "Sub P(a As Long)\nEnd Sub\n";

        [Theory]
        [InlineData("Option Explicit\nSub S()\n x = 1\nEnd Sub", VBADiagnosticCode.SA0001_UndeclaredVariable)]
        [InlineData("Option Explicit\nSub S()\n Dim n\n n = eA\nEnd Sub", VBADiagnosticCode.SA0001_UndeclaredVariable)]
        [InlineData("Dim a As Long\nDim a As Long", VBADiagnosticCode.SA0002_DuplicateDeclaration)]
        [InlineData("Sub S()\n Dim o As Object\n Set o = New Nope\nEnd Sub", VBADiagnosticCode.SA0003_UndefinedType)]
        [InlineData(Udt + "Sub S()\n Dim t As T\n Dim n As Long\n n = t\nEnd Sub", VBADiagnosticCode.SA0101_TypeMismatch)]
        [InlineData(Udt + "Sub S()\n Dim t As T\n With t\n  .b = 1\n End With\nEnd Sub", VBADiagnosticCode.SA0102_InvalidMemberAccess)]
        [InlineData("Sub S()\n Dim n As Long\n n = Clean.Secret(1)\nEnd Sub", VBADiagnosticCode.SA0102_InvalidMemberAccess)]
        [InlineData(TakesByRef + "Sub S()\n Dim n As Long\n P n, n\nEnd Sub", VBADiagnosticCode.SA0104_WrongArgumentCount)]
        [InlineData(TakesByRef + "Sub S()\n P 1 + 2\nEnd Sub", VBADiagnosticCode.SA0201_ByRefArgumentNotAssignable)]
        [InlineData("Sub S()\n Dim i As Integer\n Dim l As Long\n i = l\nEnd Sub", VBADiagnosticCode.SA0301_ImplicitConversion)]
        [InlineData("Sub S()\n Dim o As Object\n Dim n As Long\n Set o = CreateObject(\"Scripting.Dictionary\")\n n = o.Count\nEnd Sub", VBADiagnosticCode.SA0302_LateBoundMemberAccess)]
        public void AnalyzeProject_ReportsEachDiagnosticOnItsModule(string code, VBADiagnosticCode expected)
        {
            // Clean supplies names that M must not reach: the private enum member eA and the
            // private function Secret give the undeclared and invalid access rows, and Clean must
            // itself stay free of diagnostics.
            var model = Analyze(("Clean", "Option Explicit\nPrivate Enum E\n eA\nEnd Enum\nPrivate Function Secret(ByVal a As Long) As Long\nEnd Function\n"
                + "Public Function Twice(ByVal n As Long) As Long\n Twice = n * 2\nEnd Function", VBAModuleType.StandardModule),
                ("M", code, VBAModuleType.StandardModule));

            // Assert.Single requires exactly one diagnostic in M, so a snippet that also raised
            // another diagnostic would fail here.
            Assert.Equal(expected, Assert.Single(model.GetModule("M").Diagnostics).Code);
            Assert.Empty(model.GetModule("Clean").Diagnostics);
        }

        [Fact]
        public void MemberAccessOnAVariant_IsNotCheckedStatically()
        {
            // c has no declared type and so is a Variant; unlike the Object row above, its member
            // calls raise no late bound diagnostic.
            Assert.Empty(Analyze("Sub S()\n Dim c\n Dim n As Long\n n = c.Value\n c.Refresh\nEnd Sub").AllDiagnostics);
        }

        [Fact]
        public void AnalyzeProject_ReusesTheResultUntilTheCacheChanges()
        {
            var cache = Cache(("M", "Sub S()\nEnd Sub", VBAModuleType.StandardModule));
            var analyzer = VBASemanticAnalyzerFactory.CreateForCache(cache);
            var first = analyzer.AnalyzeProject("P");

            // The same instance comes back until the cache is updated, after which a fresh model
            // is built.
            Assert.Same(first, analyzer.AnalyzeProject("P"));
            cache.AddOrUpdateModule("P", "M", "Sub S()\n Dim n As Long\nEnd Sub");
            Assert.NotSame(first, analyzer.AnalyzeProject("P"));
        }

        [Fact]
        public void AnalyzeStandalone_BindsOneModule()
        {
            var diagnostic = Assert.Single(VBASemanticAnalyzer.AnalyzeStandalone("Option Explicit\nSub S()\n y = 2\nEnd Sub").Diagnostics);

            Assert.Equal((VBADiagnosticCode.SA0001_UndeclaredVariable, 3, "S"), (diagnostic.Code, diagnostic.Line, diagnostic.ProcedureName));
        }

        [Fact]
        public void ResolveAtCursor_PrefersLocalThenModuleThenOtherModules()
        {
            var model = Analyze(("M", "Public x As Long\nSub S()\n Dim x As String\n x = \"a\"\nEnd Sub\nSub T()\n x = y\nEnd Sub", VBAModuleType.StandardModule),
                ("Other", "Public y As Long", VBAModuleType.StandardModule));

            Assert.IsType<VBAProcedureScope>(VBASymbolResolver.ResolveAtCursor(model, "M", "S", 4, "x").DeclaringScope);
            Assert.IsType<VBAModuleScope>(VBASymbolResolver.ResolveAtCursor(model, "M", "T", 7, "x").DeclaringScope);
            Assert.Equal("Other", VBASymbolResolver.ResolveAtCursor(model, "M", "T", 7, "y").DeclaringScope.Name);
        }

        [Fact]
        public void FindOccurrences_ListsTheDeclarationAndUsesAcrossModules()
        {
            var model = Analyze(("Counter", "Public count As Long", VBAModuleType.StandardModule),
                ("M", "Sub S()\n count = count + 1\nEnd Sub", VBAModuleType.StandardModule));
            var symbol = VBASymbolResolver.ResolveAtCursor(model, "M", "S", 2, "count");

            var occurrences = VBASymbolResolver.FindOccurrences(model, symbol);

            Assert.Equal(new[] { "Counter 1 True", "M 2 False", "M 2 False" },
                occurrences.Select(o => $"{o.ModuleName} {o.Line} {o.IsDeclaration}"));
        }

        [Fact]
        public void ValidateNewName_RefusesEmptyInvalidReservedAndCollidingNames()
        {
            var model = Analyze("Sub S()\n Dim a As Long\n Dim b As Long\nEnd Sub");
            var a = VBASymbolResolver.ResolveAtCursor(model, "M", "S", 2, "a");

            // A name of only whitespace counts as missing.
            Assert.Equal(VBARenameValidationReason.NameRequired, VBARenameValidator.ValidateNewName(a, " ").Reason);
            Assert.Equal(VBARenameValidationReason.InvalidIdentifier, VBARenameValidator.ValidateNewName(a, "1a").Reason);
            Assert.Equal(VBARenameValidationReason.ReservedKeyword, VBARenameValidator.ValidateNewName(a, "Dim").Reason);
            // "B" collides with the existing b, so the collision check ignores case.
            Assert.Equal(VBARenameValidationReason.NameCollision, VBARenameValidator.ValidateNewName(a, "B").Reason);
            Assert.True(VBARenameValidator.ValidateNewName(a, "total").IsValid);
        }

        [Fact]
        public void FilterByScope_NarrowsToTheModuleOrTheProcedure()
        {
            var model = Analyze(("Counter", "Public count As Long", VBAModuleType.StandardModule),
                ("M", "Sub S()\n count = 1\nEnd Sub\nSub T()\n count = 2\nEnd Sub", VBAModuleType.StandardModule));
            var occurrences = VBASymbolResolver.FindOccurrences(model, VBASymbolResolver.ResolveAtCursor(model, "M", "S", 2, "count"));

            Assert.Equal(3, VBARenameValidator.FilterByScope(occurrences, model, VBARenameScope.Global, "M", "S", 2).Count);
            Assert.Equal(2, VBARenameValidator.FilterByScope(occurrences, model, VBARenameScope.Module, "M", "S", 2).Count);
            Assert.Equal(2, Assert.Single(VBARenameValidator.FilterByScope(occurrences, model, VBARenameScope.Procedure, "M", "S", 2)).Line);
        }

        [Fact]
        public void PublicSurfaceFingerprint_IgnoresBodiesButNotSignatures()
        {
            string Fingerprint(string code) => VBAPublicSurfaceFingerprint.ComputeModuleFingerprint(Analyze(code).GetModule("M").ModuleScope);
            // Only a change to the signature, here the return type, may change the fingerprint; a
            // change in the body must not.
            var original = Fingerprint("Public Function F(ByVal n As Long) As Long\n F = n\nEnd Function");

            Assert.Equal(original, Fingerprint("Public Function F(ByVal n As Long) As Long\n F = n + 1\nEnd Function"));
            Assert.NotEqual(original, Fingerprint("Public Function F(ByVal n As Long) As Double\n F = n\nEnd Function"));
        }

        [Fact]
        public void DataFlow_FlagsAReadBeforeAnyAssignment()
        {
            var dataFlow = Analyze("Sub S(ByVal p As Long)\n Dim n As Long\n Dim m As Long\n m = n + p\n n = 1\nEnd Sub").GetModule("M").DataFlow;

            var read = Assert.Single(dataFlow.UnassignedReads);
            Assert.Equal(("n", 4), (read.Symbol.Name, read.Line));
        }

        [Theory]
        [InlineData("i + l", "Long")]
        [InlineData("i & l", "String")]
        [InlineData("c.Total Mod 2", "Long")]
        [InlineData("40000", "Long")]
        [InlineData("c.Child.Total", "Double")]
        [InlineData("CreateObject(\"Scripting.Dictionary\")", "Dictionary")]
        [InlineData("CreateObject(\"Scripting.Dictionary\", \"FileServer\")", "Dictionary")]
        [InlineData("VBA.vbTab", "String")]
        public void ExpressionTypes(string expression, string expected)
        {
            var cache = Cache(("C", "Public Total As Double\nPublic Function Child() As C\nEnd Function", VBAModuleType.ClassModule),
                ("M", $"Sub S()\n Dim i As Integer, l As Long, c As C\n r = {expression}\nEnd Sub", VBAModuleType.StandardModule));
            var model = VBASemanticAnalyzerFactory.CreateForCache(cache).AnalyzeProject("P");
            var moduleScope = model.GetModule("M").ModuleScope;
            // The assignment to r is the only Let statement in M, so the first match found is the
            // one under test.
            var let = Find<VBAParser.LetStmtContext>(cache.GetModule("P", "M").ParseResult.ParseTree);
            // The visitor is built directly from S's procedure scope, M's module scope, the
            // project scope and a new module model over the same module scope.
            var visitor = new VBAExpressionTypeVisitor(moduleScope.FindProcedure("S"), moduleScope, model.ProjectScope, new VBAModuleSemanticModel(moduleScope));

            Assert.Equal(expected, visitor.Visit(let.valueStmt()).Name);
        }

        /// <summary>
        /// A depth-first search that checks a node before its children and returns the first match,
        /// or null when there is none.
        /// </summary>
        private static T Find<T>(IParseTree node) where T : class, IParseTree
        {
            if (node is T found)
                return found;
            for (int i = 0; i < node.ChildCount; i++)
            {
                if (Find<T>(node.GetChild(i)) is T child)
                    return child;
            }
            return null;
        }

        [Fact]
        public void IsLikelyEventHandler_NeedsAnObjectPrefixAndAKnownEvent()
        {
            // A known name such as AutoOpen passes without an underscore, and the event part is
            // matched without regard to case.
            Assert.True(VBAEventHandlerNameHeuristics.IsLikelyEventHandler("AutoOpen"));
            Assert.True(VBAEventHandlerNameHeuristics.IsLikelyEventHandler("cmdSave_click"));
            Assert.False(VBAEventHandlerNameHeuristics.IsLikelyEventHandler("Click"));
            // An empty event part after the underscore, a name with no prefix, or an unknown event
            // part such as Total is rejected.
            Assert.False(VBAEventHandlerNameHeuristics.IsLikelyEventHandler("cmdSave_"));
            Assert.False(VBAEventHandlerNameHeuristics.IsLikelyEventHandler("Save_Total"));
        }

        [Fact]
        public void GetHint_CoversTheCodesAndNothingElse()
        {
            Assert.Contains("Declare", VBADiagnosticHints.GetHint(VBADiagnosticCode.SA0001_UndeclaredVariable));
            // A value outside the enum's named codes gives null rather than a default hint.
            Assert.Null(VBADiagnosticHints.GetHint((VBADiagnosticCode)999));
        }
    }
}
