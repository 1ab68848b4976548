/*
 * Checks the built-in catalogs for constants, enums, host functions, built-in functions,
 * statements and the object model. Lookups take names in any case and give null when nothing
 * matches. The last test registers a custom IVBAObjectTypeProvider on the shared
 * VBAObjectMemberCatalog singleton and resets the registration in finally. That leaves the
 * singleton without the test provider for the tests that follow.
 */
using System.Linq;
using LanneVel.Core;
using Xunit;

namespace LanneVel.Tests
{
    public class CatalogTests
    {
        /// <summary>
        /// Provider that knows only Acme.Widget, with one member Spin returning Long, and counts
        /// how often it is asked for that name.
        /// </summary>
        private sealed class WidgetProvider : IVBAObjectTypeProvider
        {
            public int WidgetCalls;

            public bool TryResolve(string typeName, out VBAObjectType type)
            {
                // The count ignores case while the match below is exact, so a lookup in another
                // casing is still counted if it reaches the provider.
                if (typeName.ToLowerInvariant() == "acme.widget") WidgetCalls++;
                // The null-forgiving null satisfies the out parameter when the name is unknown,
                // and the return below reports false.
                type = typeName == "Acme.Widget"
                    ? new VBAObjectType { Name = "Acme.Widget", Library = "Acme", Members = { new VBAObjectMember { Name = "Spin", ReturnType = "Long" } } }
                    : null!;
                return type != null;
            }
        }

        [Fact]
        public void Constants_LookUpByNameIgnoringCase_WithTheirHost()
        {
            // An upper-case lookup returns the canonical name vbCrLf with its value text and no
            // host.
            var constant = VBAConstantsCatalog.Instance.GetConstant("VBCRLF");
            Assert.Equal(("vbCrLf", "Chr(13) & Chr(10)", VBAHostApplication.None), (constant.Name, constant.Value, constant.OriginHost));
            // xlDown comes from Excel.
            Assert.Equal(VBAHostApplication.Excel, VBAConstantsCatalog.Instance.GetConstant("xlDown").OriginHost);
            Assert.Null(VBAConstantsCatalog.Instance.GetConstant("vbNoSuchThing"));
        }

        [Fact]
        public void Enums_LookUpTypesAndMembers()
        {
            // Enum names match ignoring case; members can also be found directly by their own
            // name.
            Assert.Contains(VBAEnumsCatalog.Instance.GetEnum("vbmsgboxstyle").Members, m => m.Name == "vbOKOnly" && m.Value == 0);
            Assert.Equal(1, VBAEnumsCatalog.Instance.GetEnumMember("VBOKCANCEL").Value);
            Assert.Null(VBAEnumsCatalog.Instance.GetEnum("NoSuchEnum"));
        }

        [Fact]
        public void HostFunctions_CarryTheirHostAndSignature()
        {
            // DLookup is an Access function labelled "[Access]"; Len is a built-in, so the host
            // catalog does not have it.
            var function = VBAHostFunctionCatalog.Instance.GetFunction("dlookup");
            Assert.Equal(VBAHostApplication.Access, function.OriginHost);
            Assert.Equal("[Access]", function.OriginLabel);
            Assert.Equal(new[] { "Expr", "Domain", "Criteria" }, function.Parameters.Select(p => p.Name));
            Assert.Null(VBAHostFunctionCatalog.Instance.GetFunction("Len"));
        }

        [Fact]
        public void BuiltInFunctions_FormatTheirSignature()
        {
            // The signature lists each parameter's passing mode and type, with Optional where it
            // applies, and ends with the return type.
            Assert.Equal("Mid(ByVal String As Variant, ByVal Start As Long, Optional ByVal Length As Variant) As String",
                VBABuiltInFunctionCatalog.Instance.GetFunction("MID")!.GetSignature());
            // DLookup lives only in the host catalog, not among built-ins.
            Assert.False(VBABuiltInFunctionCatalog.Instance.ContainsFunction("DLookup"));
        }

        [Fact]
        public void Statements_LookUpByKeywordIgnoringCase()
        {
            Assert.Equal("ReDim [Preserve] varname(subscripts) [As type]", VBAStatementsCatalog.Instance.GetStatement("redim").Syntax);
            Assert.Null(VBAStatementsCatalog.Instance.GetStatement("NoSuchStatement"));
        }

        [Fact]
        public void ObjectModel_ResolvesNamesMemberChainsAndGlobals()
        {
            var catalog = VBAObjectMemberCatalog.Instance;

            // Starting from Workbook, each chain step names a member, with "()" marking a call;
            // one unknown step makes the whole chain null.
            Assert.Equal("Range", catalog.ResolveMemberChainReturnType("Workbook", new[] { "Worksheets()", "Range()" }));
            Assert.Null(catalog.ResolveMemberChainReturnType("Workbook", new[] { "NoSuchMember", "Range()" }));
            // Type names match ignoring case; ADODB.Connection.1 drops its .1 and Excel.Workbook
            // drops its library qualifier.
            Assert.Equal("ADODB.Connection", catalog.GetObjectType("adodb.connection.1")?.Name);
            Assert.Equal("Workbook", catalog.GetObjectType("Excel.Workbook")?.Name);
            // Err is a global instance of type ErrObject, while the type name ErrObject itself is
            // not a global instance.
            Assert.Equal("ErrObject", catalog.GetGlobalInstanceType("err")?.Name);
            Assert.Null(catalog.GetGlobalInstanceType("ErrObject"));
        }

        [Fact]
        public void ObjectModel_AsksARegisteredProviderOnceForUnknownTypes()
        {
            var catalog = VBAObjectMemberCatalog.Instance;
            var provider = new WidgetProvider();
            // Before registration the catalog does not know the type.
            Assert.Null(catalog.GetObjectType("Acme.Widget"));
            catalog.RegisterProvider(provider);
            try
            {
                // The registered provider supplies Widget, so the chain through Spin yields Long.
                Assert.Equal("Long", catalog.ResolveMemberChainReturnType("Acme.Widget", new[] { "Spin" }));
                Assert.Equal("Acme", catalog.GetObjectType("acme.widget")?.Library);
                Assert.Null(catalog.GetObjectType("Acme.Gadget"));
                // The provider saw Acme.Widget only once, so the later lower-case lookup was
                // answered by the catalog without asking it again.
                Assert.Equal(1, provider.WidgetCalls);
            }
            finally
            {
                // Resets the registration on the shared singleton whether or not the asserts
                // passed.
                catalog.RegisterProvider(null!);
            }
        }
    }
}
