/*
 * Builds one in-memory catalog of metadata for names that Office host applications add on top of
 * core VBA. The names come from Access, Excel, Word, PowerPoint, Outlook, plus a group shared
 * across hosts. Each record holds a keyword, a resource-backed description, a return type written
 * as text, host flags, a category, an ordered parameter list and a sample snippet. The first read
 * of Instance runs the private constructor, which fills a single case-insensitive dictionary by
 * calling six initializer methods in a fixed order. After that the public methods only read the
 * dictionary. The lookups return an entry or null, and the filters and search return fresh lists
 * of the shared entry objects.
 */
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Catalog of Microsoft Office host application built-in functions and properties.
    /// Includes Access, Excel, Word, PowerPoint, and Outlook functions that are commonly
    /// used in VBA code but are not part of the core VBA runtime library.
    /// </summary>
    public sealed class VBAHostFunctionCatalog
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory uses ExecutionAndPublication mode. The constructor
        /// therefore runs at most once, even when several threads reach Instance first at the same
        /// moment. If the constructor throws, for example because a resource string cannot be
        /// loaded, Lazy caches that exception and rethrows it on every later access. The catalog
        /// never retries.
        /// </summary>
        private static readonly System.Lazy<VBAHostFunctionCatalog> _instance = new System.Lazy<VBAHostFunctionCatalog>(() => new VBAHostFunctionCatalog());
        /// <summary>
        /// The constructor is private, so this property is the only way to reach the catalog. Every
        /// caller sees the same dictionary and the same VBAHostFunction objects. A change made to
        /// an entry's properties through one caller is therefore visible to all others.
        /// </summary>
        public static VBAHostFunctionCatalog Instance => _instance.Value;

        /// <summary>
        /// Keyed by each entry's Keyword. Add is private and is called only from the initializers
        /// that the constructor runs, so no code writes to the map after construction. The public
        /// members only read it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, VBAHostFunction> _functions;

        /// <summary>
        /// Runs once through the Lazy factory. It creates the dictionary before any initializer
        /// runs, because Add writes into it directly. Each Description property getter is evaluated
        /// here, while the entries are built, so the text each entry holds is whatever the resource
        /// class returns at the moment Instance is first used.
        /// </summary>
        private VBAHostFunctionCatalog()
        {
            // Ordinal comparison that ignores case. "dlookup", "DLOOKUP" and "DLookup" all reach
            // the same entry, and culture-specific casing rules play no part. As a result, two
            // keywords that differ only in letter case share one slot, and the later Add replaces
            // the earlier entry.
            _functions = new System.Collections.Generic.Dictionary<string, VBAHostFunction>(
                System.StringComparer.OrdinalIgnoreCase);

            // Add overwrites instead of throwing, so this call order decides which entry survives
            // when two groups register the same keyword. The later group wins. For keywords that
            // appear only once, the order changes nothing.
            InitializeAccessFunctions();
            // The Excel group also registers some entries that are not Excel-only. Application is
            // tagged AllHosts, and ActiveWindow is tagged Excel, Word and PowerPoint. The method
            // an entry lives in is therefore not a reliable guide to its OriginHost.
            InitializeExcelFunctions();
            // The Word group includes Replace, whose OriginHost is Excel | Word. It is filed under
            // the WordFind category.
            InitializeWordFunctions();
            InitializePowerPointFunctions();
            InitializeOutlookFunctions();
            // Runs last. If a shared name ever matched a keyword from an earlier group, the shared
            // definition would replace it.
            InitializeSharedOfficeFunctions();
        }

        /// <summary>
        /// Returns every entry as a new list, so a caller can sort or filter its copy without
        /// touching the dictionary. The list still holds the same entry objects as the catalog.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<VBAHostFunction> GetAllFunctions()
        {
            // ToList copies the dictionary's Values into a list. The element order follows
            // dictionary enumeration, which the Dictionary contract leaves unspecified, so callers
            // should not depend on it.
            return _functions.Values.ToList();
        }

        /// <summary>
        /// Looks up one entry by keyword, ignoring case. It returns null when no entry matches.
        /// GetFunction("vlookup") returns the VLookup entry, and GetFunction("NoSuchName") returns
        /// null.
        /// </summary>
        public VBAHostFunction GetFunction(string name)
        {
            // TryGetValue keeps a miss from throwing. A null name still raises
            // ArgumentNullException from the dictionary, and an empty string simply returns null
            // unless an entry has an empty keyword.
            return _functions.TryGetValue(name, out VBAHostFunction function) ? function : null;
        }

        /// <summary>
        /// Uses the same case-insensitive comparer as GetFunction, so ContainsFunction(x) is true
        /// exactly when GetFunction(x) is non-null. A null name throws ArgumentNullException.
        /// </summary>
        public bool ContainsFunction(string name) => _functions.ContainsKey(name);

        /// <summary>
        /// Treats VBAHostApplication as a set of flags. An entry qualifies when its OriginHost
        /// shares at least one set bit with host, so host may itself combine several flags, such as
        /// Excel | Word. Passing zero returns an empty list, because any value ANDed with zero is
        /// zero.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<VBAHostFunction> GetFunctionsByHost(
            VBAHostApplication host)
        {
            // Find is tagged Excel | Word, so a query for Word returns it: (Excel | Word) & Word
            // equals Word, which is nonzero for any nonzero Word value. Whether AllHosts entries
            // appear for a given host depends on which bits AllHosts carries.
            return _functions.Values
                .Where(f => (f.OriginHost & host) != 0)
                .ToList();
        }

        /// <summary>
        /// Filters by a single category using exact equality, so unlike the host filter it does no
        /// flag matching. Each entry has exactly one category. ActiveWindow covers three hosts but
        /// is listed only under ExcelWorkbook, so a Word-category query does not return it.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<VBAHostFunction> GetFunctionsByCategory(
            VBAHostFunctionCategory category)
        {
            // Builds a new list on each call. The entry objects in it are the same ones held by
            // the dictionary.
            return _functions.Values
                .Where(f => f.Category == category)
                .ToList();
        }

        /// <summary>
        /// Finds entries whose keyword contains partialName anywhere, ignoring case. "look" returns
        /// DLookup, VLookup, HLookup and XLookup. An empty string returns every entry, because
        /// IndexOf with an empty value returns 0. A null partialName throws ArgumentNullException.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<VBAHostFunction> SearchFunctions(string partialName)
        {
            // Only Keyword is searched. Text that appears only in a description, example or
            // parameter name does not make an entry match.
            return _functions.Values
                .Where(f => f.Keyword.IndexOf(partialName, System.StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
        }

        /// <summary>
        /// Uses the indexer instead of Dictionary.Add, so a repeated keyword silently replaces the
        /// stored entry instead of throwing. A null Keyword would throw ArgumentNullException here.
        /// </summary>
        private void Add(VBAHostFunction f) => _functions[f.Keyword] = f;

        /// <summary>
        /// Shorthand for building a parameter record. An empty defaultValue means no default is
        /// recorded, which is how optional parameters without one are stored, such as the domain
        /// functions' Criteria. No call in this catalog passes byRef, so every parameter here is
        /// marked as passed by value.
        /// </summary>
        private static VBAFunctionParameter P(
            string name,
            string type,
            bool optional     = false,
            string defaultValue = "",
            bool byRef        = false)
            => new VBAFunctionParameter
               {
                   Name         = name,
                   Type         = type,
                   IsOptional   = optional,
                   DefaultValue = defaultValue,
                   IsByRef      = byRef
               };

        /// <summary>
        /// Registers the Access-specific names. These are the domain aggregate functions, database
        /// and project accessors, form and report objects, and design-time helpers. One entry in
        /// this group, GetObject, carries AllHosts instead of Access.
        /// </summary>
        private void InitializeAccessFunctions()
        {
            // The twelve domain aggregates from DLookup to DVarP share one shape: Expr and Domain
            // are required strings, and Criteria is an optional Variant with no stored default.
            // DCount's example passes "*" as Expr, and the DAvg through DLast examples show the
            // two-argument form without Criteria.
            Add(new VBAHostFunction { Keyword = "DLookup", Description = LanneVel.Core.Properties.Strings.HostFunc_DLookup_Description, ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DLookup(\"CompanyName\", \"Customers\", \"CustomerID = 1\")" });
            Add(new VBAHostFunction { Keyword = "DSum",    Description = LanneVel.Core.Properties.Strings.HostFunc_DSum_Description,   ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DSum(\"Quantity\", \"OrderDetails\", \"OrderID = 10248\")" });
            Add(new VBAHostFunction { Keyword = "DCount",  Description = LanneVel.Core.Properties.Strings.HostFunc_DCount_Description, ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DCount(\"*\", \"Orders\", \"CustomerID = 'ALFKI'\")" });
            Add(new VBAHostFunction { Keyword = "DAvg",    Description = LanneVel.Core.Properties.Strings.HostFunc_DAvg_Description,  ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DAvg(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DMax",    Description = LanneVel.Core.Properties.Strings.HostFunc_DMax_Description,  ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DMax(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DMin",    Description = LanneVel.Core.Properties.Strings.HostFunc_DMin_Description,  ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DMin(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DFirst",  Description = LanneVel.Core.Properties.Strings.HostFunc_DFirst_Description, ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DFirst(\"CompanyName\", \"Customers\")" });
            Add(new VBAHostFunction { Keyword = "DLast",   Description = LanneVel.Core.Properties.Strings.HostFunc_DLast_Description,  ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DLast(\"CompanyName\", \"Customers\")" });
            Add(new VBAHostFunction { Keyword = "DStDev",  Description = LanneVel.Core.Properties.Strings.HostFunc_DStDev_Description, ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DStDev(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DStDevP", Description = LanneVel.Core.Properties.Strings.HostFunc_DStDevP_Description, ReturnType = "Variant",   OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DStDevP(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DVar",    Description = LanneVel.Core.Properties.Strings.HostFunc_DVar_Description,   ReturnType = "Variant",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DVar(\"UnitPrice\", \"Products\")" });
            Add(new VBAHostFunction { Keyword = "DVarP",   Description = LanneVel.Core.Properties.Strings.HostFunc_DVarP_Description,  ReturnType = "Variant",   OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDomain,   Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Expr","String"),P("Domain","String"),P("Criteria","Variant",true)}, Example = "DVarP(\"UnitPrice\", \"Products\")" });
            // Accessor-style names are stored with an empty parameter list, not a null one. Every
            // entry in the catalog sets Parameters, so consumers can iterate the list without a
            // null check. Examples that span several lines use "\n" separators inside one string.
            Add(new VBAHostFunction { Keyword = "CurrentDb",        Description = LanneVel.Core.Properties.Strings.HostFunc_CurrentDb_Description, ReturnType = "DAO.Database",       OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Dim db As DAO.Database\nSet db = CurrentDb()" });
            Add(new VBAHostFunction { Keyword = "CodeDb",          Description = LanneVel.Core.Properties.Strings.Func_CodeDb_Description, ReturnType = "DAO.Database",          OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Dim db As DAO.Database\nSet db = CodeDb()" });
            Add(new VBAHostFunction { Keyword = "CurrentProject",  Description = LanneVel.Core.Properties.Strings.HostFunc_CurrentProject_Description, ReturnType = "Access.CurrentProject", OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print CurrentProject.Name" });
            Add(new VBAHostFunction { Keyword = "CurrentData",     Description = LanneVel.Core.Properties.Strings.HostFunc_CurrentData_Description, ReturnType = "Access.CurrentData",    OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print CurrentData.AllTables.Count" });
            // Value is required. ValueIfNull is optional and has no default text recorded, so
            // nothing here describes what Nz returns when it is left out.
            Add(new VBAHostFunction { Keyword = "Nz",              Description = LanneVel.Core.Properties.Strings.HostFunc_Nz_Description, ReturnType = "Variant",             OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Value","Variant"),P("ValueIfNull","Variant",true)}, Example = "Nz(Me.txtName, \"(unknown)\")" });
            Add(new VBAHostFunction { Keyword = "Eval",            Description = LanneVel.Core.Properties.Strings.HostFunc_Eval_Description, ReturnType = "Variant",            OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("StringExpr","String")}, Example = "Eval(\"2 + 2\") ' Returns 4" });
            // This entry sits in the Access group with the AccessDatabase category but is tagged
            // AllHosts. It is returned by GetFunctionsByCategory(AccessDatabase) and by host
            // queries for any host whose bits AllHosts includes. Both parameters are optional,
            // which matches the example's empty first argument.
            Add(new VBAHostFunction { Keyword = "GetObject",       Description = LanneVel.Core.Properties.Strings.HostFunc_GetObject_Description, ReturnType = "Object",            OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Pathname","String",true),P("Class","String",true)}, Example = "Set xlApp = GetObject(, \"Excel.Application\")" });
            // DoCmd, Me, Forms, Reports and Screen are stored with an object type name as their
            // return type and no parameters. The examples show them used as the left side of
            // member access, as in DoCmd.OpenForm.
            Add(new VBAHostFunction { Keyword = "DoCmd",               Description = LanneVel.Core.Properties.Strings.HostFunc_DoCmd_Description, ReturnType = "DoCmd",              OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI,       Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "DoCmd.OpenForm \"frmCustomers\"\nDoCmd.RunSQL \"DELETE FROM TempLog\"" });
            // Because lookups ignore case, source code that writes "me" or "ME" still resolves to
            // this entry.
            Add(new VBAHostFunction { Keyword = "Me",                  Description = LanneVel.Core.Properties.Strings.HostFunc_Me_Description, ReturnType = "Form",                OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI,       Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Me.txtName.Value = \"John\"\nMe.Refresh" });
            Add(new VBAHostFunction { Keyword = "Forms",               Description = LanneVel.Core.Properties.Strings.HostFunc_Forms_Description, ReturnType = "Forms",             OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI,       Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Forms(\"frmMain\").txtStatus = \"Ready\"" });
            Add(new VBAHostFunction { Keyword = "Reports",             Description = LanneVel.Core.Properties.Strings.HostFunc_Reports_Description, ReturnType = "Reports",           OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI,       Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Reports(\"rptSales\").Visible = True" });
            Add(new VBAHostFunction { Keyword = "Screen",              Description = LanneVel.Core.Properties.Strings.HostFunc_Screen_Description, ReturnType = "Screen",            OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI,       Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Screen.ActiveForm.Refresh" });
            Add(new VBAHostFunction { Keyword = "ActiveControl",             Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveControl_Description, ReturnType = "Access.Control",     OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print Screen.ActiveControl.Name\nMe.ActiveControl.Undo" });
            Add(new VBAHostFunction { Keyword = "ActiveForm",                Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveForm_Description, ReturnType = "Access.Form",        OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Screen.ActiveForm.Refresh\nDebug.Print Screen.ActiveForm.Name" });
            Add(new VBAHostFunction { Keyword = "ActiveReport",              Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveReport_Description, ReturnType = "Access.Report",    OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print Screen.ActiveReport.Name" });
            Add(new VBAHostFunction { Keyword = "Recordset",                 Description = LanneVel.Core.Properties.Strings.HostFunc_Recordset_Description, ReturnType = "DAO.Recordset",      OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Dim rs As DAO.Recordset\nSet rs = Me.Recordset\nDebug.Print rs.RecordCount" });
            Add(new VBAHostFunction { Keyword = "RecordsetClone",            Description = LanneVel.Core.Properties.Strings.HostFunc_RecordsetClone_Description, ReturnType = "DAO.Recordset",      OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessDatabase, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "With Me.RecordsetClone\n  .FindFirst \"CustomerID = 42\"\n  If Not .NoMatch Then Me.Bookmark = .Bookmark\nEnd With" });
            // Section and the Word entry Sections differ by one letter, so they are separate keys.
            // A SearchFunctions call with "Section" returns both, since each keyword contains that
            // text.
            Add(new VBAHostFunction { Keyword = "Section",                   Description = LanneVel.Core.Properties.Strings.HostFunc_Section_Description, ReturnType = "Access.Section",    OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant")}, Example = "Me.Section(acDetail).Visible = True\nMe.Section(acHeader).BackColor = vbYellow" });
            Add(new VBAHostFunction { Keyword = "CreateReport",              Description = LanneVel.Core.Properties.Strings.HostFunc_CreateReport_Description, ReturnType = "Report",           OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Database","String",true),P("ReportTemplate","String",true)}, Example = "Dim rpt As Report\nSet rpt = CreateReport()" });
            Add(new VBAHostFunction { Keyword = "CreateForm",                Description = LanneVel.Core.Properties.Strings.HostFunc_CreateForm_Description, ReturnType = "Form",           OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Database","String",true),P("FormTemplate","String",true)}, Example = "Dim frm As Form\nSet frm = CreateForm()" });
            // Nine parameters in total. Only FormName and ControlType are required, and the
            // remaining seven are optional with no stored defaults. Consumers that count required
            // arguments should get 2 for this entry.
            Add(new VBAHostFunction { Keyword = "CreateControl",             Description = LanneVel.Core.Properties.Strings.HostFunc_CreateControl_Description, ReturnType = "Control",         OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("FormName","String"),P("ControlType","AcControlType"),P("Section","AcSection",true),P("Parent","String",true),P("ColumnName","String",true),P("Left","Integer",true),P("Top","Integer",true),P("Width","Integer",true),P("Height","Integer",true)}, Example = "Set ctl = CreateControl(\"frmNew\", acTextBox, acDetail)" });
            Add(new VBAHostFunction { Keyword = "IsLoaded",                  Description = LanneVel.Core.Properties.Strings.HostFunc_IsLoaded_Description, ReturnType = "Boolean",          OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("FormName","String")}, Example = "If IsLoaded(\"frmMain\") Then Forms(\"frmMain\").SetFocus" });
            // Action is required and typed by an enum name given as text. Argument and Value are
            // both optional. The example's single trailing argument therefore fills Argument and
            // leaves Value unset.
            Add(new VBAHostFunction { Keyword = "SysCmd",                    Description = LanneVel.Core.Properties.Strings.HostFunc_SysCmd_Description, ReturnType = "Variant",          OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Action","AcSysCmdAction"),P("Argument","Variant",true),P("Value","Variant",true)}, Example = "SysCmd acSysCmdSetStatus, \"Processing…\"" });
            // Stored as a parameterless entry returning Long. The example assigns to it, which is
            // why it has no parameters.
            Add(new VBAHostFunction { Keyword = "BoundColumn",               Description = LanneVel.Core.Properties.Strings.HostFunc_BoundColumn_Description, ReturnType = "Long",             OriginHost = VBAHostApplication.Access, Category = VBAHostFunctionCategory.AccessUI, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Me.cboProduct.BoundColumn = 1" });
        }

        /// <summary>
        /// Registers Excel names: Range construction, workbook and sheet access, charts, and
        /// worksheet functions. The last group, VLookup through Transpose, is stored under bare
        /// names even though every example calls them through WorksheetFunction.
        /// </summary>
        private void InitializeExcelFunctions()
        {
            // Cell1 is required and Cell2 is optional. Both call forms in the example fit: one
            // address string such as "A1:C3", or two corners such as "A1" and "C3".
            Add(new VBAHostFunction { Keyword = "Range",          Description = LanneVel.Core.Properties.Strings.HostFunc_Range_Description, ReturnType = "Excel.Range",    OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Cell1","String"),P("Cell2","Variant",true)}, Example = "Range(\"A1:C3\").Value = 0\nRange(\"A1\", \"C3\").Select" });
            // Both indices are optional, so the bare form in the example, Cells.ClearContents,
            // matches an entry with zero required arguments.
            Add(new VBAHostFunction { Keyword = "Cells",          Description = LanneVel.Core.Properties.Strings.HostFunc_Cells_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("RowIndex","Long",true),P("ColumnIndex","Variant",true)}, Example = "Cells(1, 1).Value = \"Header\"\nCells.ClearContents" });
            Add(new VBAHostFunction { Keyword = "Rows",           Description = LanneVel.Core.Properties.Strings.HostFunc_Rows_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("RowIndex","Variant",true)}, Example = "Rows(1).Font.Bold = True\nRows(\"2:5\").Delete" });
            Add(new VBAHostFunction { Keyword = "Columns",        Description = LanneVel.Core.Properties.Strings.HostFunc_Columns_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("ColumnIndex","Variant",true)}, Example = "Columns(\"A\").AutoFit\nColumns(3).Hidden = True" });
            // Both offsets are required, unlike Resize, whose two sizes are optional. Offset(1, 0)
            // from A1 gives A2, the cell the example writes "Row 2" into.
            Add(new VBAHostFunction { Keyword = "Offset",         Description = LanneVel.Core.Properties.Strings.HostFunc_Offset_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("RowOffset","Long"),P("ColumnOffset","Long")}, Example = "Range(\"A1\").Offset(1, 0).Value = \"Row 2\"" });
            Add(new VBAHostFunction { Keyword = "Resize",         Description = LanneVel.Core.Properties.Strings.HostFunc_Resize_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("RowSize","Long",true),P("ColumnSize","Long",true)}, Example = "Range(\"A1\").Resize(3, 2).Select" });
            // Union and Intersect need two ranges. Any further ranges are represented by one
            // optional parameter named Args instead of a repeated list, so the record stores at
            // most three parameters regardless of how many ranges a call passes.
            Add(new VBAHostFunction { Keyword = "Union",          Description = LanneVel.Core.Properties.Strings.HostFunc_Union_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Arg1","Excel.Range"),P("Arg2","Excel.Range"),P("Args","Excel.Range",true)}, Example = "Set rng = Union(Range(\"A1:A5\"), Range(\"C1:C5\"))" });
            Add(new VBAHostFunction { Keyword = "Intersect",      Description = LanneVel.Core.Properties.Strings.HostFunc_Intersect_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Arg1","Excel.Range"),P("Arg2","Excel.Range"),P("Args","Excel.Range",true)}, Example = "Set rng = Intersect(Range(\"A1:C5\"), Range(\"B1:D5\"))" });
            Add(new VBAHostFunction { Keyword = "UsedRange",      Description = LanneVel.Core.Properties.Strings.HostFunc_UsedRange_Description, ReturnType = "Excel.Range", OriginHost = VBAHostApplication.Excel,       Category = VBAHostFunctionCategory.ExcelRange,    Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print ActiveSheet.UsedRange.Address" });
            Add(new VBAHostFunction { Keyword = "ActiveSheet",    Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveSheet_Description, ReturnType = "Excel.Worksheet", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveSheet.Name = \"Summary\"\nActiveSheet.Cells.Clear" });
            Add(new VBAHostFunction { Keyword = "ActiveWorkbook",  Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveWorkbook_Description, ReturnType = "Excel.Workbook", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveWorkbook.Save\nDebug.Print ActiveWorkbook.FullName" });
            Add(new VBAHostFunction { Keyword = "ActiveCell",     Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveCell_Description, ReturnType = "Excel.Range",    OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelRange,  Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print ActiveCell.Address\nActiveCell.Value = 42" });
            Add(new VBAHostFunction { Keyword = "Sheets",         Description = LanneVel.Core.Properties.Strings.HostFunc_Sheets_Description, ReturnType = "Excel.Sheets",   OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Sheets(\"Data\").Activate\nSheets.Add After:=Sheets(Sheets.Count)" });
            Add(new VBAHostFunction { Keyword = "Worksheets",     Description = LanneVel.Core.Properties.Strings.HostFunc_Worksheets_Description, ReturnType = "Excel.Sheets",   OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Worksheets(1).Name = \"Sheet1\"\nFor Each ws In Worksheets" });
            Add(new VBAHostFunction { Keyword = "Workbooks",      Description = LanneVel.Core.Properties.Strings.HostFunc_Workbooks_Description, ReturnType = "Excel.Workbooks", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Workbooks.Open \"C:\\data.xlsx\"\nWorkbooks(\"data.xlsx\").Close SaveChanges:=True" });
            Add(new VBAHostFunction { Keyword = "ThisWorkbook",    Description = LanneVel.Core.Properties.Strings.HostFunc_ThisWorkbook_Description, ReturnType = "Excel.Workbook", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print ThisWorkbook.Path\nThisWorkbook.Save" });
            // Tagged with three hosts at once, so host queries for Excel, Word or PowerPoint all
            // return it. The return type is the generic "Object", and the example shows a
            // different use for each host.
            Add(new VBAHostFunction { Keyword = "ActiveWindow",   Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveWindow_Description, ReturnType = "Object", OriginHost = VBAHostApplication.Excel | VBAHostApplication.Word | VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "' Excel:\nActiveWindow.Zoom = 75\n' Word:\nActiveWindow.View.Type = wdPrintView\n' PowerPoint:\nActiveWindow.View.GotoSlide 2" });
            Add(new VBAHostFunction { Keyword = "WorksheetFunction", Description = LanneVel.Core.Properties.Strings.HostFunc_WorksheetFunction_Description, ReturnType = "Excel.WorksheetFunction", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "WorksheetFunction.VLookup(42, Range(\"A:B\"), 2, False)" });
            // Registered in the Excel group but tagged AllHosts with the SharedOffice category. It
            // is returned by GetFunctionsByCategory(SharedOffice) together with the entries from
            // the shared group.
            Add(new VBAHostFunction { Keyword = "Application",    Description = LanneVel.Core.Properties.Strings.HostFunc_Application_Description, ReturnType = "Application", OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Application.ScreenUpdating = False\nApplication.Calculate" });
            // Defaults are stored as VBA source text, not typed values. RangeLookup's default is
            // the string "True". HLookup below uses the same convention.
            Add(new VBAHostFunction { Keyword = "VLookup",   Description = LanneVel.Core.Properties.Strings.HostFunc_VLookup_Description,   ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("LookupValue","Variant"),P("TableArray","Excel.Range"),P("ColIndexNum","Long"),P("RangeLookup","Boolean",true,"True")}, Example = "WorksheetFunction.VLookup(id, Sheets(\"Data\").Range(\"A:B\"), 2, False)" });
            Add(new VBAHostFunction { Keyword = "HLookup",   Description = LanneVel.Core.Properties.Strings.HostFunc_HLookup_Description,   ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("LookupValue","Variant"),P("TableArray","Excel.Range"),P("RowIndexNum","Long"),P("RangeLookup","Boolean",true,"True")}, Example = "WorksheetFunction.HLookup(\"Q1\", Range(\"A1:D2\"), 2, False)" });
            // Array and RowNum are required, and ColumnNum and AreaNum are optional. The example
            // indexes A1:C5 at row 2, column 3, which is cell C2.
            Add(new VBAHostFunction { Keyword = "Index",     Description = LanneVel.Core.Properties.Strings.HostFunc_Index_Description,     ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Array","Variant"),P("RowNum","Long"),P("ColumnNum","Long",true),P("AreaNum","Long",true)}, Example = "WorksheetFunction.Index(Range(\"A1:C5\"), 2, 3)" });
            // MatchType defaults to the text "1". The example passes 0 explicitly, overriding that
            // default.
            Add(new VBAHostFunction { Keyword = "Match",     Description = LanneVel.Core.Properties.Strings.HostFunc_Match_Description,     ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("LookupValue","Variant"),P("LookupArray","Excel.Range"),P("MatchType","Integer",true,"1")}, Example = "WorksheetFunction.Match(42, Range(\"A:A\"), 0)" });
            Add(new VBAHostFunction { Keyword = "CountIf",   Description = LanneVel.Core.Properties.Strings.HostFunc_CountIf_Description,   ReturnType = "Double",  OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Range","Excel.Range"),P("Criteria","Variant")}, Example = "WorksheetFunction.CountIf(Range(\"A:A\"), \">0\")" });
            Add(new VBAHostFunction { Keyword = "SumIf",     Description = LanneVel.Core.Properties.Strings.HostFunc_SumIf_Description,     ReturnType = "Double",  OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Range","Excel.Range"),P("Criteria","Variant"),P("SumRange","Excel.Range",true)}, Example = "WorksheetFunction.SumIf(Range(\"A:A\"), \">0\", Range(\"B:B\"))" });
            // SumIfs and CountIfs store the first criteria pair explicitly. Any further range and
            // criteria pairs are folded into one optional Variant named AdditionalArgs, as in the
            // example's second pair on B2:B10.
            Add(new VBAHostFunction { Keyword = "SumIfs",    Description = LanneVel.Core.Properties.Strings.HostFunc_SumIfs_Description,    ReturnType = "Double",  OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("SumRange","Excel.Range"),P("CriteriaRange1","Excel.Range"),P("Criteria1","Variant"),P("AdditionalArgs","Variant",true)}, Example = "WorksheetFunction.SumIfs(C2:C10, A2:A10, \"East\", B2:B10, \"Pencil\")" });
            Add(new VBAHostFunction { Keyword = "CountIfs",  Description = LanneVel.Core.Properties.Strings.HostFunc_CountIfs_Description,  ReturnType = "Long",    OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("CriteriaRange1","Excel.Range"),P("Criteria1","Variant"),P("AdditionalArgs","Variant",true)}, Example = "WorksheetFunction.CountIfs(A2:A10, \"East\", B2:B10, \"Pencil\")" });
            // Three parameters are required and three are optional. MatchMode defaults to "0" and
            // SearchMode to "1", while IfNotFound has no stored default. The example passes "N/A"
            // as IfNotFound.
            Add(new VBAHostFunction { Keyword = "XLookup",   Description = LanneVel.Core.Properties.Strings.HostFunc_XLookup_Description,   ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("LookupValue","Variant"),P("LookupArray","Excel.Range"),P("ReturnArray","Excel.Range"),P("IfNotFound","Variant",true),P("MatchMode","Integer",true,"0"),P("SearchMode","Integer",true,"1")}, Example = "WorksheetFunction.XLookup(42, Range(\"A:A\"), Range(\"B:B\"), \"N/A\")" });
            Add(new VBAHostFunction { Keyword = "Transpose", Description = LanneVel.Core.Properties.Strings.HostFunc_Transpose_Description, ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorksheet, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Array","Variant")}, Example = "WorksheetFunction.Transpose(Range(\"A1:A5\"))" });
            Add(new VBAHostFunction { Keyword = "Charts",       Description = LanneVel.Core.Properties.Strings.HostFunc_Charts_Description, ReturnType = "Excel.Sheets",   OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelChart, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Charts.Add\nCharts(1).ChartType = xlLine" });
            Add(new VBAHostFunction { Keyword = "ActiveChart",  Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveChart_Description, ReturnType = "Excel.Chart",    OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelChart, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "If Not ActiveChart Is Nothing Then ActiveChart.ChartType = xlBar" });
            Add(new VBAHostFunction { Keyword = "Names",         Description = LanneVel.Core.Properties.Strings.HostFunc_Names_Description, ReturnType = "Excel.Names",   OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelWorkbook, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Names.Add Name:=\"TaxRate\", RefersToR1C1:=\"=0.19\"" });
            // Every parameter is optional, and four of them carry text defaults: "True", "True",
            // "xlA1" and "False". The example shows that all-default form producing the absolute
            // address "$A$1:$B$3".
            Add(new VBAHostFunction { Keyword = "Address",       Description = LanneVel.Core.Properties.Strings.HostFunc_Address_Description, ReturnType = "String", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelRange, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("RowAbsolute","Boolean",true,"True"),P("ColumnAbsolute","Boolean",true,"True"),P("ReferenceStyle","XlReferenceStyle",true,"xlA1"),P("External","Boolean",true,"False"),P("RelativeTo","Excel.Range",true)}, Example = "Range(\"A1:B3\").Address ' → \"$A$1:$B$3\"" });
            // Tagged Excel | Word but filed under ExcelRange, so GetFunctionsByHost(Word) returns
            // it while GetFunctionsByCategory(WordFind) does not. SearchDirection defaults to
            // "xlNext" and MatchCase to "False".
            Add(new VBAHostFunction { Keyword = "Find",          Description = LanneVel.Core.Properties.Strings.HostFunc_Find_Description, ReturnType = "Variant", OriginHost = VBAHostApplication.Excel | VBAHostApplication.Word, Category = VBAHostFunctionCategory.ExcelRange, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("What","Variant"),P("After","Variant",true),P("LookIn","Variant",true),P("LookAt","Variant",true),P("SearchOrder","Variant",true),P("SearchDirection","Variant",true,"xlNext"),P("MatchCase","Boolean",true,"False")}, Example = "' Excel:\nSet c = Range(\"A:A\").Find(42)\n' Word:\nWith Selection.Find: .Text = \"foo\": .Execute: End With" });
            Add(new VBAHostFunction { Keyword = "AutoFilter",    Description = LanneVel.Core.Properties.Strings.HostFunc_AutoFilter_Description, ReturnType = "Variant", OriginHost = VBAHostApplication.Excel, Category = VBAHostFunctionCategory.ExcelRange, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Field","Long",true),P("Criteria1","Variant",true),P("Operator","XlAutoFilterOperator",true),P("Criteria2","Variant",true),P("VisibleDropDown","Boolean",true,"True")}, Example = "Range(\"A1\").AutoFilter Field:=1, Criteria1:=\">100\"" });
        }

        /// <summary>
        /// Registers Word names: document and selection accessors, document collections, Replace
        /// and MailMerge. All but Replace are tagged Word only.
        /// </summary>
        private void InitializeWordFunctions()
        {
            Add(new VBAHostFunction { Keyword = "Selection",            Description = LanneVel.Core.Properties.Strings.HostFunc_Selection_Description, ReturnType = "Word.Selection",   OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Selection.TypeText \"Hello World\"\nSelection.ParagraphFormat.Alignment = wdAlignParagraphCenter" });
            Add(new VBAHostFunction { Keyword = "ActiveDocument",       Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveDocument_Description, ReturnType = "Word.Document",    OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveDocument.Save\nDebug.Print ActiveDocument.FullName" });
            // Documents, Paragraphs, Bookmarks, Tables, Sections and ContentControls each take one
            // optional Index. It is typed Long where the examples index by position and Variant
            // where a name is also accepted, as in Bookmarks("BmkTitle").
            Add(new VBAHostFunction { Keyword = "Documents",            Description = LanneVel.Core.Properties.Strings.HostFunc_Documents_Description, ReturnType = "Word.Documents",    OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Documents.Add\nDocuments(\"MyDoc.docx\").Close" });
            Add(new VBAHostFunction { Keyword = "ThisDocument",         Description = LanneVel.Core.Properties.Strings.HostFunc_ThisDocument_Description, ReturnType = "Word.Document",   OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ThisDocument.Bookmarks(\"Title\").Range.Text = \"New Title\"" });
            Add(new VBAHostFunction { Keyword = "Paragraphs",           Description = LanneVel.Core.Properties.Strings.HostFunc_Paragraphs_Description, ReturnType = "Word.Paragraphs",   OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Long",true)}, Example = "ActiveDocument.Paragraphs(1).Range.Bold = True" });
            Add(new VBAHostFunction { Keyword = "Bookmarks",            Description = LanneVel.Core.Properties.Strings.HostFunc_Bookmarks_Description, ReturnType = "Word.Bookmarks",    OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "ActiveDocument.Bookmarks(\"BmkTitle\").Range.Text = \"Report 2025\"" });
            Add(new VBAHostFunction { Keyword = "Tables",               Description = LanneVel.Core.Properties.Strings.HostFunc_Tables_Description, ReturnType = "Word.Tables",        OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Long",true)}, Example = "ActiveDocument.Tables(1).Cell(1, 1).Range.Text = \"Header\"" });
            Add(new VBAHostFunction { Keyword = "Sections",             Description = LanneVel.Core.Properties.Strings.HostFunc_Sections_Description, ReturnType = "Word.Sections",      OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Long",true)}, Example = "ActiveDocument.Sections(1).PageSetup.Orientation = wdOrientLandscape" });
            Add(new VBAHostFunction { Keyword = "ContentControls",      Description = LanneVel.Core.Properties.Strings.HostFunc_ContentControls_Description, ReturnType = "Word.ContentControls",    OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "For Each cc In ActiveDocument.ContentControls\n  Debug.Print cc.Tag\nNext" });
            Add(new VBAHostFunction { Keyword = "CustomDocumentProperties", Description = LanneVel.Core.Properties.Strings.HostFunc_CustomDocumentProperties_Description, ReturnType = "DocumentProperties",    OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordDocument, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveDocument.CustomDocumentProperties.Add \"Version\", False, msoPropertyTypeString, \"1.0\"" });
            // Stored in the Word group with the WordFind category but tagged Excel | Word. Host
            // queries for either application return it. MatchCase defaults to "False", and the
            // remaining optional parameters have no stored defaults.
            Add(new VBAHostFunction { Keyword = "Replace",            Description = LanneVel.Core.Properties.Strings.HostFunc_Replace_Description, ReturnType = "Variant", OriginHost = VBAHostApplication.Excel | VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordFind, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("What","Variant"),P("Replacement","Variant"),P("LookAt","Variant",true),P("SearchOrder","Variant",true),P("MatchCase","Boolean",true,"False"),P("ReplaceWith","Variant",true)}, Example = "' Word:\nWith Selection.Find: .Text = \"foo\": .Replacement.Text = \"bar\": .Execute Replace:=wdReplaceAll: End With\n' Excel:\nRange(\"A:A\").Replace \"old\", \"new\"" });
            // Parameterless entry returning the MailMerge object. The example reaches it as a
            // member of ActiveDocument.
            Add(new VBAHostFunction { Keyword = "MailMerge",          Description = LanneVel.Core.Properties.Strings.HostFunc_MailMerge_Description, ReturnType = "Word.MailMerge",      OriginHost = VBAHostApplication.Word, Category = VBAHostFunctionCategory.WordMailMerge, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveDocument.MailMerge.Execute\nActiveDocument.MailMerge.MainDocumentType = wdFormLetters" });
        }

        /// <summary>
        /// Registers PowerPoint names. All five entries are tagged PowerPoint and share the
        /// PowerPointPresentation category, so either filter returns the same five.
        /// </summary>
        private void InitializePowerPointFunctions()
        {
            Add(new VBAHostFunction { Keyword = "ActivePresentation",  Description = LanneVel.Core.Properties.Strings.HostFunc_ActivePresentation_Description, ReturnType = "PowerPoint.Presentation", OriginHost = VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.PowerPointPresentation, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActivePresentation.Slides.Add 1, ppLayoutBlank\nActivePresentation.Save" });
            // Presentations, Slides and Shapes each take one optional Variant Index. The examples
            // show both the bare collection use, such as .Count, and the indexed use, such as
            // Slides(1).
            Add(new VBAHostFunction { Keyword = "Presentations",       Description = LanneVel.Core.Properties.Strings.HostFunc_Presentations_Description, ReturnType = "PowerPoint.Presentations",  OriginHost = VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.PowerPointPresentation, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "Presentations.Open \"C:\\deck.pptx\"" });
            Add(new VBAHostFunction { Keyword = "Slides",              Description = LanneVel.Core.Properties.Strings.HostFunc_Slides_Description, ReturnType = "PowerPoint.Slides",        OriginHost = VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.PowerPointPresentation, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "ActivePresentation.Slides.Count\nActivePresentation.Slides(1).Layout = ppLayoutTitle" });
            Add(new VBAHostFunction { Keyword = "Shapes",              Description = LanneVel.Core.Properties.Strings.HostFunc_Shapes_Description, ReturnType = "PowerPoint.Shapes",        OriginHost = VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.PowerPointPresentation, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "ActivePresentation.Slides(1).Shapes.AddTextbox msoTextOrientationHorizontal, 10, 10, 200, 50" });
            Add(new VBAHostFunction { Keyword = "SlideShowSettings",   Description = LanneVel.Core.Properties.Strings.HostFunc_SlideShowSettings_Description, ReturnType = "PowerPoint.SlideShowSettings", OriginHost = VBAHostApplication.PowerPoint, Category = VBAHostFunctionCategory.PowerPointPresentation, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActivePresentation.SlideShowSettings.Run" });
        }

        /// <summary>
        /// Registers Outlook names for the namespace, explorer, inspector and item creation. All
        /// five share the OutlookItems category and the Outlook host flag.
        /// </summary>
        private void InitializeOutlookFunctions()
        {
            // Type is required and has no default. The example passes "MAPI".
            Add(new VBAHostFunction { Keyword = "GetNamespace",       Description = LanneVel.Core.Properties.Strings.HostFunc_GetNamespace_Description, ReturnType = "Outlook.NameSpace",    OriginHost = VBAHostApplication.Outlook, Category = VBAHostFunctionCategory.OutlookItems, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Type","String")}, Example = "Dim ns As Outlook.NameSpace\nSet ns = Application.GetNamespace(\"MAPI\")" });
            Add(new VBAHostFunction { Keyword = "ActiveExplorer",     Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveExplorer_Description, ReturnType = "Outlook.Explorer",     OriginHost = VBAHostApplication.Outlook, Category = VBAHostFunctionCategory.OutlookItems, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "ActiveExplorer.CurrentFolder.Name" });
            Add(new VBAHostFunction { Keyword = "ActiveInspector",    Description = LanneVel.Core.Properties.Strings.HostFunc_ActiveInspector_Description, ReturnType = "Outlook.Inspector",    OriginHost = VBAHostApplication.Outlook, Category = VBAHostFunctionCategory.OutlookItems, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Dim itm As MailItem\nSet itm = ActiveInspector.CurrentItem" });
            // ItemType is required and typed by an enum name given as text. The return type is the
            // generic "Object" because the item kind depends on the argument, and the example
            // declares the result as MailItem.
            Add(new VBAHostFunction { Keyword = "CreateItem",         Description = LanneVel.Core.Properties.Strings.HostFunc_CreateItem_Description, ReturnType = "Object",               OriginHost = VBAHostApplication.Outlook, Category = VBAHostFunctionCategory.OutlookItems, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("ItemType","OlItemType")}, Example = "Dim mail As MailItem\nSet mail = Application.CreateItem(olMailItem)\nmail.Subject = \"Hello\"\nmail.Send" });
            Add(new VBAHostFunction { Keyword = "Session",            Description = LanneVel.Core.Properties.Strings.HostFunc_Session_Description, ReturnType = "Outlook.NameSpace",    OriginHost = VBAHostApplication.Outlook, Category = VBAHostFunctionCategory.OutlookItems, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Dim inbox As MAPIFolder\nSet inbox = Application.Session.GetDefaultFolder(olFolderInbox)" });
        }

        /// <summary>
        /// Registers names tagged AllHosts with the SharedOffice category. It runs last, so its
        /// entries replace any earlier ones with the same keyword.
        /// </summary>
        private void InitializeSharedOfficeFunctions()
        {
            Add(new VBAHostFunction { Keyword = "CommandBars",    Description = LanneVel.Core.Properties.Strings.HostFunc_CommandBars_Description, ReturnType = "Office.CommandBars",    OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Index","Variant",true)}, Example = "CommandBars(\"Standard\").Visible = True" });
            // FileDialogType is required and has no default. The example reaches FileDialog
            // through Application instead of as a bare name.
            Add(new VBAHostFunction { Keyword = "FileDialog",     Description = LanneVel.Core.Properties.Strings.HostFunc_FileDialog_Description, ReturnType = "Office.FileDialog",     OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("FileDialogType","MsoFileDialogType")}, Example = "With Application.FileDialog(msoFileDialogFilePicker)\n  .Show\n  Debug.Print .SelectedItems(1)\nEnd With" });
            Add(new VBAHostFunction { Keyword = "ActivePrinter",  Description = LanneVel.Core.Properties.Strings.HostFunc_ActivePrinter_Description, ReturnType = "String",              OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print Application.ActivePrinter" });
            Add(new VBAHostFunction { Keyword = "COMAddIns",      Description = LanneVel.Core.Properties.Strings.HostFunc_COMAddIns_Description, ReturnType = "Office.COMAddIns",     OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print COMAddIns.Count" });
            Add(new VBAHostFunction { Keyword = "LanguageSettings",    Description = LanneVel.Core.Properties.Strings.HostFunc_LanguageSettings_Description, ReturnType = "Office.LanguageSettings",    OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Application.LanguageSettings.LanguageID(msoLanguageIDUI)" });
            // Class is required and ServerName is optional. Together with GetObject from the
            // Access group, this gives two AllHosts entries for obtaining COM objects that sit in
            // different categories.
            Add(new VBAHostFunction { Keyword = "CreateObject",     Description = LanneVel.Core.Properties.Strings.HostFunc_CreateObject_Description,  ReturnType = "Object",               OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("Class","String"),P("ServerName","String",true)}, Example = "Dim xl As Object\nSet xl = CreateObject(\"Excel.Application\")\nxl.Visible = True" });
            // Show and Hide record their return type as the text "Void". The only parameter of
            // Show is optional, with "vbModal" as its default text.
            Add(new VBAHostFunction { Keyword = "Show",       Description = LanneVel.Core.Properties.Strings.HostFunc_Show_Description,       ReturnType = "Void",               OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>{P("modal","FormShowConstants",true,"vbModal")}, Example = "Dim frm As New UserForm1\nfrm.Show" });
            Add(new VBAHostFunction { Keyword = "Hide",       Description = LanneVel.Core.Properties.Strings.HostFunc_Hide_Description,       ReturnType = "Void",               OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Private Sub btnClose_Click()\n  Me.Hide\nEnd Sub" });
            // Parameterless collection entry. The example reads its Count.
            Add(new VBAHostFunction { Keyword = "UserForms",      Description = LanneVel.Core.Properties.Strings.HostFunc_UserForms_Description, ReturnType = "UserForms",           OriginHost = VBAHostApplication.AllHosts, Category = VBAHostFunctionCategory.SharedOffice, Parameters = new System.Collections.Generic.List<VBAFunctionParameter>(), Example = "Debug.Print UserForms.Count" });
        }
    }
}
