/*
 * Checks that the semantic analyzer accepts correct VBA without diagnostics and binds names to the
 * right declarations. Each test builds one or more modules through the shared Analyze or Cache
 * helpers. It then asserts on the model's diagnostics, on occurrences found through
 * VBASymbolResolver, or on a module's data-flow results. The last two tests keep one analyzer over
 * a cache and edit a module between AnalyzeProject calls. They check that the second run still
 * holds the diagnostics, With blocks and inferred types a fresh run would give. A module passed as
 * a single string is read back under the name "M".
 */
using System.Linq;
using LanneVel.Core;
using Xunit;
using static LanneVel.SemanticAnalysis.Tests.AnalyzerTests;

namespace LanneVel.SemanticAnalysis.Tests
{
    /// <summary>Correct VBA that must bind with no diagnostic and resolve to the right places.</summary>
    public class CorrectCodeTests
    {
        /// <summary>
        /// Shorthand for the module kind repeated in the tuple-form calls below.
        /// </summary>
        private const VBAModuleType Std = VBAModuleType.StandardModule;

        [Fact]
        public void EnumQualifiedMember_IsResolved()
        {
            // An enum member qualified by its enum name from another module must bind; under
            // Option Explicit a failed lookup would show up as a diagnostic.
            Assert.Empty(Analyze(("Types", "Public Enum StockLevel\n slEmpty\n slFull\nEnd Enum", Std),
                ("M", "Option Explicit\nFunction LevelOf() As Long\n LevelOf = StockLevel.slFull\nEnd Function", Std)).AllDiagnostics);
        }

        [Fact]
        public void WriteOnlyProperty_IsAMember()
        {
            // Widget declares only a Property Let, so Color has no getter; the unqualified
            // assignment inside the class and w.Color from a standard module must both still bind
            // as member access.
            Assert.Empty(Analyze(("Widget", "Option Explicit\nPublic Property Let Color(ByVal v As Long)\nEnd Property\nSub Paint()\n Color = 5\nEnd Sub", VBAModuleType.ClassModule),
                ("M", "Sub S()\n Dim w As Widget\n Set w = New Widget\n w.Color = 255\nEnd Sub", Std)).AllDiagnostics);
        }

        /// <summary>
        /// Both call forms assign Split's result to a dynamic String array, the second with an
        /// argument left empty between commas; neither may be read as subscripting.
        /// </summary>
        [Theory]
        [InlineData("Split(text, \",\")")]
        [InlineData("Split(text, \" \", , vbTextCompare)")]
        public void BuiltInFunctionReturningAnArray_IsNotSubscripted(string call)
        {
            Assert.Empty(Analyze($"Sub S(ByVal text As String)\n Dim parts() As String\n parts = {call}\nEnd Sub").AllDiagnostics);
        }

        [Fact]
        public void SecondSetOfAnObjectToAnotherClass_IsAccepted()
        {
            // o is declared As Object, so it may be Set to instances of two unrelated classes in
            // turn.
            Assert.Empty(Analyze(("A", "Option Explicit", VBAModuleType.ClassModule), ("B", "Option Explicit", VBAModuleType.ClassModule),
                ("M", "Sub S()\n Dim o As Object\n Set o = New A\n Set o = New B\nEnd Sub", Std)).AllDiagnostics);
        }

        [Fact]
        public void ParamArrayElements_GetNoByRefCheck()
        {
            // Arguments bound to a ParamArray are plain literals here, and no ByRef-argument
            // diagnostic may be raised for them.
            Assert.Empty(Analyze("Sub LogAll(ParamArray items() As Variant)\nEnd Sub\nSub S()\n LogAll 1, \"two\"\nEnd Sub").AllDiagnostics);
        }

        [Fact]
        public void NamedArgumentName_IsNotAnExpression()
        {
            // Buttons in Buttons:=vbOKOnly names a parameter, so under Option Explicit it must not
            // be looked up as an undeclared variable.
            Assert.Empty(Analyze("Option Explicit\nSub S()\n MsgBox \"Saved\", Buttons:=vbOKOnly\nEnd Sub").AllDiagnostics);
        }

        [Fact]
        public void HostObjectMembersOfDocumentAndFormModules_AreUnverifiable()
        {
            // Me in a document module or a form module has host members such as Range and Caption
            // that the analyzer cannot see; they must be left unverified, not reported.
            Assert.Empty(Analyze(("Sheet1", "Sub S()\n Me.Range(\"B1\").Value = 1\nEnd Sub", VBAModuleType.DocumentModule),
                ("UserForm1", "Sub S()\n Me.Caption = \"Order\"\nEnd Sub", VBAModuleType.FormModule)).AllDiagnostics);
        }

        [Fact]
        public void ModuleOfAReferencedProject_QualifiesItsMembers()
        {
            // Utils is added to project "Lib", not "P", so Utils.Twice and Utils.Total in M
            // resolve only by qualifying with a module from another project in the same cache.
            var cache = Cache(("M", "Sub S()\n Dim a As Long\n a = Utils.Twice(2)\n a = Utils.Total\nEnd Sub", Std));
            cache.AddOrUpdateModule("Lib", "Utils", "Public Total As Long\nPublic Function Twice(ByVal n As Long) As Long\nEnd Function");

            Assert.Empty(VBASemanticAnalyzerFactory.CreateForCache(cache).AnalyzeProject("P").AllDiagnostics);
        }

        [Fact]
        public void CallOccurrences_AreAtTheCalledName()
        {
            // Restock is called three ways: with Call and parentheses, as a bare statement, and
            // qualified with its module name.
            var model = Analyze(("Inventory", "Public Sub Restock(ByVal a As Long, ByVal b As Long)\nEnd Sub", Std),
                ("M", "Sub S()\n Call Restock(1, 2)\n Restock 1, 2\n Inventory.Restock 1, 2\nEnd Sub", Std));
            var restock = VBASymbolResolver.ResolveAtCursor(model, "M", "S", 2, "Restock");

            Assert.Equal(new[] { "2 7", "3 2", "4 12" },
                VBASymbolResolver.FindOccurrences(model, restock).Where(o => !o.IsDeclaration).Select(o => $"{o.Line} {o.Column}"));
        }

        [Fact]
        public void ByRefArgument_IsOneOccurrence()
        {
            // The local n is passed to Bump, whose parameter is ByRef by default and also named n.
            var model = Analyze("Sub Bump(n As Long)\nEnd Sub\nSub S()\n Dim n As Long\n Bump n\nEnd Sub");

            // Two occurrences, the Dim and the argument: the ByRef pass counts once even though it
            // both reads n and lets Bump write to it, and Bump's own parameter n is a separate
            // symbol.
            Assert.Equal(2, VBASymbolResolver.FindOccurrences(model, VBASymbolResolver.ResolveAtCursor(model, "M", "S", 5, "n")).Count);
        }

        [Fact]
        public void ModuleLevelConstWithNoModifier_IsPrivate()
        {
            // LIMIT is declared at module level in Limits with neither Public nor Private.
            var model = Analyze(("Limits", "Const LIMIT As Long = 5", Std), ("M", "Sub S()\n n = LIMIT\nEnd Sub", Std));

            // From module M the name must not resolve, because a module-level Const with no
            // modifier stays private to its module.
            Assert.Null(VBASymbolResolver.ResolveAtCursor(model, "M", "S", 2, "LIMIT"));
        }

        [Fact]
        public void DataFlow_FlagsAReadOnTheRightOfItsOwnFirstAssignment()
        {
            // c is read on the right-hand side of the very assignment that first gives it a value.
            var dataFlow = Analyze("Sub S()\n Dim c As Long\n c = c + 1\nEnd Sub").GetModule("M").DataFlow;

            Assert.Equal(3, Assert.Single(dataFlow.UnassignedReads).Line);
        }

        [Fact]
        public void DataFlow_CountsALocalConstantAsAssigned()
        {
            // LIMIT is a local Const, so using it as the For bound is not an unassigned read; i
            // gets its value from the For statement itself.
            Assert.Empty(Analyze("Sub S()\n Dim i As Long\n Const LIMIT As Long = 10\n For i = 1 To LIMIT\n Next\nEnd Sub").GetModule("M").DataFlow.UnassignedReads);
        }

        [Fact]
        public void DivisionAndHexLiterals_AreTypedAsInVba()
        {
            var model = Analyze("Sub S()\n Dim i As Integer, l As Long, d As Double\n l = l / 2\n l = d \\ 2\n i = &HFF\nEnd Sub");

            var diagnostic = Assert.Single(model.AllDiagnostics);
            Assert.Equal((VBADiagnosticCode.SA0301_ImplicitConversion, 3), (diagnostic.Code, diagnostic.Line));
        }

        [Fact]
        public void ParenthesisedArgumentToByRef_IsAccepted()
        {
            // The bare n goes ByRef to a, while (n) is a parenthesised expression passed to ByRef
            // b as a temporary value; neither is an error.
            Assert.Empty(Analyze("Sub Takes2(a As Long, b As Long)\nEnd Sub\nSub S()\n Dim n As Long\n Takes2 n, (n)\nEnd Sub").AllDiagnostics);
        }

        [Fact]
        public void Reanalysis_KeepsDeclarationDiagnosticsAndWithBlocksOfAReusedScope()
        {
            // A declares x twice and opens a With block over B.Make; B supplies Make and an empty
            // Sub T.
            var cache = Cache(("A", "Dim x As Long\nDim x As Long\nSub S()\n With B.Make\n End With\nEnd Sub", Std),
                ("B", "Public Function Make() As Object\nEnd Function\nSub T()\nEnd Sub", Std));
            var analyzer = VBASemanticAnalyzerFactory.CreateForCache(cache);
            // The first run fills the analyzer's stored results for project P.
            analyzer.AnalyzeProject("P");
            // Only the body of T in B changes, so the next run may reuse A's scope as it stands.
            cache.AddOrUpdateModule("P", "B", "Public Function Make() As Object\nEnd Function\nSub T()\n Beep\nEnd Sub");

            // After reuse, A must still report its duplicate declaration and keep its one With
            // block in S.
            var a = analyzer.AnalyzeProject("P").GetModule("A");
            Assert.Equal(VBADiagnosticCode.SA0002_DuplicateDeclaration, Assert.Single(a.Diagnostics).Code);
            Assert.Single(a.ModuleScope.FindProcedure("S").WithBlocks);

            // Analyzing an unrelated project Q in between must not clear what is kept for P.
            cache.AddOrUpdateModule("Q", "C", "Sub U()\nEnd Sub");
            analyzer.AnalyzeProject("Q");
            Assert.Equal(VBADiagnosticCode.SA0002_DuplicateDeclaration, Assert.Single(analyzer.AnalyzeProject("P").GetModule("A").Diagnostics).Code);
        }

        [Fact]
        public void Reanalysis_InfersTypesAnew()
        {
            // Widget has Paint; B first sets the public gObj to a Collection, and A reads o.Paint
            // through o = gObj.
            var cache = Cache(("Widget", "Public Function Paint() As Long\nEnd Function", VBAModuleType.ClassModule),
                ("B", "Public gObj As Object\nPublic Sub Init()\n Set gObj = New Collection\nEnd Sub", Std),
                ("A", "Sub S()\n Dim o As Object\n Set o = gObj\n Dim v As Variant\n v = o.Paint\nEnd Sub", Std));
            var analyzer = VBASemanticAnalyzerFactory.CreateForCache(cache);
            analyzer.AnalyzeProject("P");
            // B now sets gObj to a Widget; forceFullParse makes the cache parse B from scratch.
            cache.AddOrUpdateModule("P", "B", "Public gObj As Object\nPublic Sub Init()\n Set gObj = New Widget\nEnd Sub", forceFullParse: true);

            // No diagnostic means o.Paint now binds against Widget, so gObj's type was inferred
            // again and not taken from the first run's Collection.
            Assert.Empty(analyzer.AnalyzeProject("P").AllDiagnostics);
        }
    }
}
