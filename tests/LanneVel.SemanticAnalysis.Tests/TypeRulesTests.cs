/*
 * Checks the type rules that the semantic analyzer relies on. It tests how VBATypeCoercion
 * classifies a conversion from a source type to a target type, and how VBATypeResolver turns type
 * text into a type, with or without a project and current module for lookup. It also tests how
 * user-defined types find fields and compare for equality, which library names map to a host
 * application, and how Access report modules are typed. Project types come from modules built
 * through the shared Analyze helper and are read back from its ProjectScope.
 */
using LanneVel.Core;
using LanneVel.SemanticAnalysis;
using Xunit;
using static LanneVel.SemanticAnalysis.Tests.AnalyzerTests;

namespace LanneVel.SemanticAnalysis.Tests
{
    public class TypeRulesTests
    {
        [Fact]
        public void Classify_FollowsVbaAssignmentRules()
        {
            // Circle implements IShape; Other has no relation to either.
            var project = Analyze(("IShape", "Public Sub Draw()\nEnd Sub", VBAModuleType.ClassModule),
                ("Circle", "Implements IShape\nPrivate Sub IShape_Draw()\nEnd Sub", VBAModuleType.ClassModule),
                ("Other", "Public x As Long", VBAModuleType.ClassModule)).ProjectScope;
            VBAType shape = project.FindPublicType("IShape"), circle = project.FindPublicType("Circle"), other = project.FindPublicType("Other");
            // A user-defined type built directly from a name, module and project, not declared in
            // any analyzed module.
            var udt = new VBAUserDefinedType("T", "M", "P");
            var range = VBATypeResolver.Resolve("Excel.Range");

            // Arguments are source type first, then target type.
            Assert.Equal(CoercionKind.Identity, VBATypeCoercion.Classify(VBAPrimitiveType.Long, VBAPrimitiveType.Long));
            Assert.Equal(CoercionKind.Widening, VBATypeCoercion.Classify(VBAPrimitiveType.Integer, VBAPrimitiveType.Long));
            // Double to Long can drop a fraction, so it narrows; an enum value to Integer counts
            // as a numeric narrowing as well.
            Assert.Equal(CoercionKind.NarrowingNumeric, VBATypeCoercion.Classify(VBAPrimitiveType.Double, VBAPrimitiveType.Long));
            Assert.Equal(CoercionKind.NarrowingNumeric, VBATypeCoercion.Classify(new VBAEnumType("E", "M", "P", null), VBAPrimitiveType.Integer));
            Assert.Equal(CoercionKind.StringNumericConversion, VBATypeCoercion.Classify(VBAPrimitiveType.String, VBAPrimitiveType.Date));
            // A user-defined type widens into Variant, yet converting it to Long is illegal, as
            // checked further down.
            Assert.Equal(CoercionKind.Widening, VBATypeCoercion.Classify(udt, VBAPrimitiveType.Variant));
            Assert.Equal(CoercionKind.VariantConversion, VBATypeCoercion.Classify(VBAPrimitiveType.Variant, VBAPrimitiveType.String));
            // Conversions from Object, or from a COM type such as Range, depend on the object at
            // run time and cannot be checked.
            Assert.Equal(CoercionKind.LateBoundUnverifiable, VBATypeCoercion.Classify(VBAPrimitiveType.Object, circle));
            Assert.Equal(CoercionKind.LateBoundUnverifiable, VBATypeCoercion.Classify(range, VBAPrimitiveType.String));
            // A void result carries no value, so it cannot be assigned even to Variant.
            Assert.Equal(CoercionKind.Illegal, VBATypeCoercion.Classify(VBAVoidType.Instance, VBAPrimitiveType.Variant));
            Assert.Equal(CoercionKind.Illegal, VBATypeCoercion.Classify(udt, VBAPrimitiveType.Long));
            // Arrays with different element types are illegal, while the same element type with a
            // rank of 2 against the default rank is left unverified.
            Assert.Equal(CoercionKind.Illegal, VBATypeCoercion.Classify(new VBAArrayType(VBAPrimitiveType.String), new VBAArrayType(VBAPrimitiveType.Long)));
            Assert.Equal(CoercionKind.LateBoundUnverifiable, VBATypeCoercion.Classify(new VBAArrayType(VBAPrimitiveType.Long, 2), new VBAArrayType(VBAPrimitiveType.Long)));
            // A class widens to an interface it implements; the reverse needs a run-time check,
            // and an unrelated class is illegal.
            Assert.Equal(CoercionKind.Widening, VBATypeCoercion.Classify(circle, shape));
            Assert.Equal(CoercionKind.LateBoundUnverifiable, VBATypeCoercion.Classify(shape, circle));
            Assert.Equal(CoercionKind.Illegal, VBATypeCoercion.Classify(circle, other));
        }

        [Fact]
        public void Resolve_ReadsEveryTypeTextForm()
        {
            // Empty type text stands for Variant.
            Assert.Same(VBAPrimitiveType.Variant, VBATypeResolver.Resolve(""));
            // Primitive names are matched ignoring case.
            Assert.Same(VBAPrimitiveType.LongPtr, VBATypeResolver.Resolve("longptr"));
            Assert.Same(VBAPrimitiveType.Decimal, VBATypeResolver.Resolve("Decimal"));
            // Parenthesised bounds make an array: one bound gives the default rank, and two
            // comma-separated bounds, even ones with expressions such as LBound(a,1) and no spaces
            // around To, give rank 2.
            Assert.Equal(new VBAArrayType(VBAPrimitiveType.String), VBATypeResolver.Resolve("String(10)"));
            Assert.Equal(new VBAArrayType(VBAPrimitiveType.Long, 2), VBATypeResolver.Resolve("Long(1To3,LBound(a,1)To5)"));
            // The Excel library qualifier is dropped from Range, while ADODB.Connection keeps its
            // library prefix and loses the trailing .1.
            Assert.Equal("Range", Assert.IsType<VBAComObjectType>(VBATypeResolver.Resolve("Excel.Range")).Name);
            Assert.Equal("ADODB.Connection", Assert.IsType<VBAComObjectType>(VBATypeResolver.Resolve("ADODB.Connection.1")).Name);
            // An unknown name gives a type marked unknown instead of null or an exception.
            Assert.True(VBATypeResolver.Resolve("Nope").IsUnknown);
        }

        [Fact]
        public void Resolve_FindsProjectTypesByVisibility()
        {
            // Types has a public Pub and a private Hidden; M has its own private Hidden with a
            // different field.
            var model = Analyze(("Types", "Public Type Pub\n a As Long\nEnd Type\nPrivate Type Hidden\n a As Long\nEnd Type", VBAModuleType.StandardModule),
                ("M", "Private Type Hidden\n b As String\nEnd Type", VBAModuleType.StandardModule),
                ("Customer", "Public Name As String", VBAModuleType.ClassModule));
            var project = model.ProjectScope;
            var m = project.FindModule("M");

            // A public type is found with only the project.
            Assert.Equal("Types", Assert.IsType<VBAUserDefinedType>(VBATypeResolver.Resolve("Pub", project)).ModuleName);
            // With M passed as the current module, Hidden resolves to M's private type, not the
            // one in Types.
            Assert.Equal("M", Assert.IsType<VBAUserDefinedType>(VBATypeResolver.Resolve("Hidden", project, m)).ModuleName);
            // With no current module, a private type is not visible at all.
            Assert.True(VBATypeResolver.Resolve("Hidden", project).IsUnknown);
            // A class module name resolves to a class type.
            Assert.IsType<VBAClassType>(VBATypeResolver.Resolve("Customer", project, m));
        }

        [Fact]
        public void UserDefinedType_MatchesFieldsIgnoringCaseAndIsKeyedByModule()
        {
            // Point uses Point2 before Point2 is declared, and neither Type has a modifier.
            var model = Analyze(("M", "Type Point\n X As Long\n Tag As Point2\nEnd Type\nType Point2\n Y As Double\nEnd Type", VBAModuleType.StandardModule));
            // A Type with no modifier in a standard module is found as a public type.
            var point = (VBAUserDefinedType)model.ProjectScope.FindPublicType("Point");

            // Field names match ignoring case.
            Assert.Equal("Long", point.GetField("x").Type.Name);
            Assert.Equal("Point2", point.GetField("TAG").Type.Name);
            // Y belongs to Point2, not Point, so the lookup gives null.
            Assert.Null(point.GetField("Y"));
            // Equality ignores the case of name, module and project, but the same name in another
            // module is a different type.
            Assert.Equal(new VBAUserDefinedType("point", "m", "p"), point);
            Assert.NotEqual(new VBAUserDefinedType("Point", "Other", "P"), point);
        }

        [Fact]
        public void LibraryType_KnowsTheHostLibraries()
        {
            // FromName ignores case; the VBA library has no host, and Scripting is not known,
            // giving null.
            Assert.Equal(VBAHostApplication.Excel, VBALibraryType.FromName("excel").Host);
            Assert.Equal(VBAHostApplication.None, VBALibraryType.FromName("VBA").Host);
            Assert.Null(VBALibraryType.FromName("Scripting"));
        }

        [Fact]
        public void ReportModules_ExposeTheAccessReportMembers()
        {
            // Rpt is a report module and Cls a class module, neither with members of their own.
            var model = Analyze(("Rpt", "Option Explicit", VBAModuleType.ReportModule), ("Cls", "Option Explicit", VBAModuleType.ClassModule),
                ("M", "Sub S()\n Dim r As Variant\n r = Rpt.Report\n r = Cls.Report\nEnd Sub", VBAModuleType.StandardModule));

            var diagnostic = Assert.Single(model.AllDiagnostics);
            Assert.Equal((VBADiagnosticCode.SA0102_InvalidMemberAccess, 4), (diagnostic.Code, diagnostic.Line));
        }

        [Fact]
        public void ReportModules_AreClassTypes()
        {
            // Rpt declares a public Long field Total.
            var model = Analyze(("Rpt", "Public Total As Long", VBAModuleType.ReportModule),
                ("M", "Sub S()\n Dim r As Rpt, n As Integer\n Set r = New Rpt\n n = r.Total\nEnd Sub", VBAModuleType.StandardModule));

            var diagnostic = Assert.Single(model.AllDiagnostics);
            Assert.Equal((VBADiagnosticCode.SA0301_ImplicitConversion, 4), (diagnostic.Code, diagnostic.Line));
        }
    }
}
