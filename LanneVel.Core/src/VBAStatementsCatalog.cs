/*
 * Builds a fixed catalog of VBA statements, indexed by keyword, and exposes it through one shared
 * instance that is created on first use. The first read of Instance runs the private constructor,
 * which creates a case-insensitive dictionary. The constructor then calls a series of
 * Add…Statements methods, and each of them passes VBAStatement objects to AddStatement. Once
 * construction ends, nothing writes to the dictionary again. The public methods only read it: by
 * exact keyword lookup, by category filter, or by a substring of the keyword. Each entry pairs a
 * keyword with a description from the Strings resources, a category, syntax and example text, and
 * a list of related keyword names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Provides a catalog of VBA statements with descriptions and syntax information.
    /// </summary>
    public class VBAStatementsCatalog
    {
        /// <summary>
        /// Lazy&lt;T&gt; created with only a factory uses its default thread-safety mode, so the
        /// factory runs once even if several threads read Instance at the same moment, and all of
        /// them receive the same catalog. Nothing is built, and no resource string is read, until
        /// Instance is first accessed.
        /// </summary>
        static readonly Lazy<VBAStatementsCatalog> _instance =
            new Lazy<VBAStatementsCatalog>(() => new VBAStatementsCatalog());

        /// <summary>
        /// The constructor is private, so this property is the only way code outside the class can
        /// reach a catalog, and every caller shares this one object.
        /// </summary>
        public static VBAStatementsCatalog Instance => _instance.Value;

        /// <summary>
        /// Keyed by each entry's Keyword text, which may contain spaces or dots, as in "Select
        /// Case", "Option Private Module" or "Debug.Print". After the constructor returns, the code
        /// only ever reads this dictionary; it never writes to it again.
        /// </summary>
        private readonly Dictionary<string, VBAStatement> _statements;

        /// <summary>
        /// Private, so the Lazy factory above is the only place where a catalog is created.
        /// </summary>
        private VBAStatementsCatalog()
        {
            // OrdinalIgnoreCase compares characters without culture rules but ignores letter case.
            // "dim", "DIM" and "Dim" therefore all reach the same entry, and two keywords that
            // differ only in case would share one slot.
            _statements = new Dictionary<string, VBAStatement>(StringComparer.OrdinalIgnoreCase);
            // The comparer has to be in place before filling starts, because AddStatement writes
            // straight into this dictionary.
            InitializeStatements();
        }

        /// <summary>
        /// Returns a new List on every call, so the caller holds a snapshot it can keep or
        /// enumerate apart from the dictionary. With the calls below, it holds 74 entries. The code
        /// never sorts it; the order is whatever the dictionary enumerates.
        /// </summary>
        public IReadOnlyCollection<VBAStatement> GetAllStatements()
        {
            return _statements.Values.ToList();
        }

        /// <summary>
        /// Matches the whole keyword only, ignoring case. "select case" finds the Select Case
        /// entry, but "Select" or "Case" alone returns null. Names listed in RelatedKeywords, such
        /// as "End If", "Err" or "Then", are not always keys themselves, so looking them up through
        /// this method can return null.
        /// </summary>
        public VBAStatement GetStatement(string keyword)
        {
            // TryGetValue throws ArgumentNullException for a null keyword, while an unknown
            // keyword yields null rather than an exception. The object returned is the catalog's
            // own instance, not a copy. Its properties are settable, as the initializers below
            // show, so a caller's change is seen by every later lookup.
            return _statements.TryGetValue(keyword, out var statement) ? statement : null;
        }

        /// <summary>
        /// The category is set on each entry and does not follow which Add…Statements method added
        /// it. Array returns Erase and ReDim, though ReDim is added among the declarations.
        /// Procedure returns Call, End, Return and Exit, with Exit added among the control-flow
        /// statements. FileIO returns 20 entries: nine from AddFileIOStatements and eleven, ChDir
        /// through Unlock, from AddMiscellaneousStatements.
        /// </summary>
        public IReadOnlyCollection<VBAStatement> GetStatementsByCategory(VBAStatementCategory category)
        {
            // Scans every value and builds a fresh list on each call. A category that no entry
            // uses gives an empty list, not null.
            return _statements.Values.Where(s => s.Category == category).ToList();
        }

        /// <summary>
        /// Gives the same answer as testing GetStatement for null. It uses the same exact,
        /// case-insensitive match and throws the same ArgumentNullException on a null keyword.
        /// </summary>
        public bool ContainsStatement(string keyword)
        {
            return _statements.ContainsKey(keyword);
        }

        /// <summary>
        /// Matches the text anywhere in the keyword, ignoring case. "input" returns Input and Line
        /// Input, "option" returns the four Option entries, and "end" returns End and SendKeys,
        /// because "SendKeys" contains "end". An empty string matches all 74 entries, since IndexOf
        /// finds an empty value at position 0 of any string. A null argument makes IndexOf throw
        /// ArgumentNullException.
        /// </summary>
        public IReadOnlyCollection<VBAStatement> SearchStatements(string partialKeyword)
        {
            // Only Keyword is searched. Descriptions, syntax and examples are not, so a word that
            // appears only in an example, such as "MsgBox", finds nothing.
            return _statements.Values
                .Where(s => s.Keyword.IndexOf(partialKeyword, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
        }

        /// <summary>
        /// Fills the dictionary group by group in a fixed order. AddStatement overwrites an
        /// existing key, so a keyword added twice would keep the version from the later group. As
        /// the calls stand, no keyword repeats across the 74 entries, so the order only affects
        /// insertion order.
        /// </summary>
        private void InitializeStatements()
        {
            // Must run from the constructor before any reader sees the instance. The Lazy factory
            // ensures this, because Instance returns only after construction has finished.
            AddDeclarationStatements();
            AddControlFlowStatements();
            AddErrorHandlingStatements();
            AddFileIOStatements();
            AddObjectStatements();
            // Adds only Erase. The other Array entry, ReDim, has already been added by
            // AddDeclarationStatements above.
            AddArrayStatements();
            AddProcedureStatements();
            AddModuleStatements();
            AddApplicationStatements();
            AddMiscellaneousStatements();
            // All four entries from this call go into the EventHandling category, Implements
            // included.
            AddEventHandlingStatements();
        }

        /// <summary>
        /// Adds twelve entries: eleven in the Declaration category and ReDim in Array. Where syntax
        /// or examples span several lines, as for Type, Enum and Property, the text embeds \n line
        /// breaks in a single string.
        /// </summary>
        private void AddDeclarationStatements()
        {
            // Description is read from the Strings resource class once, while this entry is built,
            // and then stored. The entry keeps that text even if the resource property would later
            // return a different value.
            AddStatement(new VBAStatement
            {
                Keyword = "Dim",
                Description = Properties.Strings.Stmt_Dim_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Dim varname [As type]",
                Example = "Dim myVar As String",
                RelatedKeywords = new List<string> { "Private", "Public", "Static" }
            });

            // Added here but categorized as Array, so GetStatementsByCategory(Array) reports it
            // next to Erase, not under Declaration.
            AddStatement(new VBAStatement
            {
                Keyword = "ReDim",
                Description = Properties.Strings.Stmt_ReDim_Description,
                Category = VBAStatementCategory.Array,
                Syntax = "ReDim [Preserve] varname(subscripts) [As type]",
                Example = "ReDim Preserve myArray(10)",
                RelatedKeywords = new List<string> { "Dim", "Erase" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Const",
                Description = Properties.Strings.Stmt_Const_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Const constname [As type] = expression",
                Example = "Const PI As Double = 3.14159",
                RelatedKeywords = new List<string> { "Dim" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Public",
                Description = Properties.Strings.Stmt_Public_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Public varname [As type]",
                Example = "Public myVar As Integer",
                RelatedKeywords = new List<string> { "Private", "Dim" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Private",
                Description = Properties.Strings.Stmt_Private_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Private varname [As type]",
                Example = "Private myVar As String",
                RelatedKeywords = new List<string> { "Public", "Dim" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Static",
                Description = Properties.Strings.Stmt_Static_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Static varname [As type]",
                Example = "Static counter As Integer",
                RelatedKeywords = new List<string> { "Dim" }
            });

            // RelatedKeywords can name closing forms such as "End Type" that have no entry of
            // their own. Only the bare "End" is a key in this catalog.
            AddStatement(new VBAStatement
            {
                Keyword = "Type",
                Description = Properties.Strings.Stmt_Type_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Type typename\n  elementname As type\nEnd Type",
                Example = "Type Employee\n  Name As String\n  Age As Integer\nEnd Type",
                RelatedKeywords = new List<string> { "End Type" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Enum",
                Description = Properties.Strings.Stmt_Enum_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Enum enumname\n  membername = value\nEnd Enum",
                Example = "Enum Colors\n  Red = 1\n  Green = 2\nEnd Enum",
                RelatedKeywords = new List<string> { "End Enum" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Friend",
                Description = Properties.Strings.Stmt_Friend_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Friend Sub|Function name(...)",
                Example = "Friend Sub RefreshInternal()\nEnd Sub",
                RelatedKeywords = new List<string> { "Public", "Private" }
            });

            // The escaped quotes in these C# literals are stored as plain double-quote characters
            // in the Syntax and Example text.
            AddStatement(new VBAStatement
            {
                Keyword = "Declare",
                Description = Properties.Strings.Stmt_Declare_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Declare [PtrSafe] Sub|Function name Lib \"libname\" [Alias \"aliasname\"] [(arglist)] [As type]",
                Example = "Private Declare PtrSafe Function GetTickCount Lib \"kernel32\" () As Long",
                RelatedKeywords = new List<string> { "Sub", "Function" }
            });

            // This example holds two procedures separated by a blank line, written as \n\n.
            AddStatement(new VBAStatement
            {
                Keyword = "Property",
                Description = Properties.Strings.Stmt_Property_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Property {Get|Let|Set} name([arglist]) [As type]\n  statements\nEnd Property",
                Example = "Public Property Get Value() As Long\n  Value = m_value\nEnd Property\n\nPublic Property Let Value(ByVal newValue As Long)\n  m_value = newValue\nEnd Property",
                RelatedKeywords = new List<string> { "End Property" }
            });

            // Every entry gets a RelatedKeywords list, and an empty list rather than null marks
            // one with no relations. Code enumerating the lists of these entries therefore never
            // meets a null list.
            AddStatement(new VBAStatement
            {
                Keyword = "Attribute",
                Description = Properties.Strings.Stmt_Attribute_Description,
                Category = VBAStatementCategory.Declaration,
                Syntax = "Attribute VB_AttributeName = value",
                Example = "Attribute VB_Name = \"Form_frmMain\"\nAttribute VB_PredeclaredId = True",
                RelatedKeywords = new List<string>()
            });
        }

        /// <summary>
        /// Adds eight entries: seven in ControlFlow, plus Exit, which is filed under Procedure.
        /// </summary>
        private void AddControlFlowStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "If",
                Description = Properties.Strings.Stmt_If_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "If condition Then\n  statements\n[Else]\n  statements\nEnd If",
                Example = "If x > 0 Then\n  MsgBox \"Positive\"\nEnd If",
                RelatedKeywords = new List<string> { "Then", "Else", "ElseIf", "End If" }
            });

            // A two-word key. GetStatement("Select") misses it, but SearchStatements("select")
            // finds it.
            AddStatement(new VBAStatement
            {
                Keyword = "Select Case",
                Description = Properties.Strings.Stmt_SelectCase_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "Select Case testexpression\n  Case value\n    statements\nEnd Select",
                Example = "Select Case x\n  Case 1\n    MsgBox \"One\"\n  Case 2\n    MsgBox \"Two\"\nEnd Select",
                RelatedKeywords = new List<string> { "Case", "End Select" }
            });

            // "For" and "For Each" are separate keys. GetStatement("for") returns only this entry,
            // while SearchStatements("for") returns both.
            AddStatement(new VBAStatement
            {
                Keyword = "For",
                Description = Properties.Strings.Stmt_For_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "For counter = start To end [Step step]\n  statements\nNext [counter]",
                Example = "For i = 1 To 10\n  Debug.Print i\nNext i",
                RelatedKeywords = new List<string> { "To", "Step", "Next" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "For Each",
                Description = Properties.Strings.Stmt_ForEach_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "For Each element In collection\n  statements\nNext [element]",
                Example = "For Each item In myCollection\n  Debug.Print item\nNext item",
                RelatedKeywords = new List<string> { "In", "Next" }
            });

            // "Do While" in this list is not a key. "While" and "Do" are, so only they resolve
            // through GetStatement.
            AddStatement(new VBAStatement
            {
                Keyword = "While",
                Description = Properties.Strings.Stmt_While_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "While condition\n  statements\nWend",
                Example = "While x < 10\n  x = x + 1\nWend",
                RelatedKeywords = new List<string> { "Wend", "Do While" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Do",
                Description = Properties.Strings.Stmt_Do_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "Do [{While | Until} condition]\n  statements\nLoop",
                Example = "Do While x < 10\n  x = x + 1\nLoop",
                RelatedKeywords = new List<string> { "Loop", "While", "Until" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "GoTo",
                Description = Properties.Strings.Stmt_GoTo_Description,
                Category = VBAStatementCategory.ControlFlow,
                Syntax = "GoTo line",
                Example = "GoTo ErrorHandler",
                RelatedKeywords = new List<string> { "Resume" }
            });

            // Categorized as Procedure although it is added with the control-flow group.
            AddStatement(new VBAStatement
            {
                Keyword = "Exit",
                Description = Properties.Strings.Stmt_Exit_Description,
                Category = VBAStatementCategory.Procedure,
                Syntax = "Exit {Do | For | Function | Sub | Property}",
                Example = "Exit For",
                RelatedKeywords = new List<string> { "End" }
            });
        }

        /// <summary>
        /// Adds three ErrorHandling entries. "On Error" is keyed with its space, and "Error" is a
        /// separate key, so GetStatement("error") returns the Error statement, while
        /// SearchStatements("error") returns both.
        /// </summary>
        private void AddErrorHandlingStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "On Error",
                Description = Properties.Strings.Stmt_OnError_Description,
                Category = VBAStatementCategory.ErrorHandling,
                Syntax = "On Error {GoTo line | Resume Next | GoTo 0}",
                Example = "On Error GoTo ErrorHandler",
                RelatedKeywords = new List<string> { "Resume", "Err" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Resume",
                Description = Properties.Strings.Stmt_Resume_Description,
                Category = VBAStatementCategory.ErrorHandling,
                Syntax = "Resume [{Next | line}]",
                Example = "Resume Next",
                RelatedKeywords = new List<string> { "On Error" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Error",
                Description = Properties.Strings.Stmt_Error_Description,
                Category = VBAStatementCategory.ErrorHandling,
                Syntax = "Error errornumber",
                Example = "Error 11",
                RelatedKeywords = new List<string> { "Err", "On Error" }
            });
        }

        /// <summary>
        /// Adds nine FileIO entries. Eleven more FileIO entries come from
        /// AddMiscellaneousStatements.
        /// </summary>
        private void AddFileIOStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Open",
                Description = Properties.Strings.Stmt_Open_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Open pathname For mode As [#]filenumber",
                Example = "Open \"data.txt\" For Input As #1",
                RelatedKeywords = new List<string> { "Close", "Input", "Output", "Append" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Close",
                Description = Properties.Strings.Stmt_Close_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Close [filenumberlist]",
                Example = "Close #1",
                RelatedKeywords = new List<string> { "Open" }
            });

            // Keyed "Print". Debug.Print is a separate key in the Application category, and
            // SearchStatements("print") returns both.
            AddStatement(new VBAStatement
            {
                Keyword = "Print",
                Description = Properties.Strings.Stmt_Print_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Print #filenumber, [outputlist]",
                Example = "Print #1, \"Hello World\"",
                RelatedKeywords = new List<string> { "Write", "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Write",
                Description = Properties.Strings.Stmt_Write_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Write #filenumber, [outputlist]",
                Example = "Write #1, \"Data\", 123",
                RelatedKeywords = new List<string> { "Print", "Open" }
            });

            // Keyed "Input". Line Input is its own key, so an exact lookup of "Input" never
            // returns the Line Input entry.
            AddStatement(new VBAStatement
            {
                Keyword = "Input",
                Description = Properties.Strings.Stmt_Input_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Input #filenumber, varlist",
                Example = "Input #1, myVar",
                RelatedKeywords = new List<string> { "Open", "Line Input" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Line Input",
                Description = Properties.Strings.Stmt_LineInput_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Line Input #filenumber, varname",
                Example = "Line Input #1, textLine",
                RelatedKeywords = new List<string> { "Input", "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Get",
                Description = Properties.Strings.Stmt_Get_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Get [#]filenumber, [recnumber], varname",
                Example = "Get #1, , myRecord",
                RelatedKeywords = new List<string> { "Put", "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Put",
                Description = Properties.Strings.Stmt_Put_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Put [#]filenumber, [recnumber], varname",
                Example = "Put #1, , myRecord",
                RelatedKeywords = new List<string> { "Get", "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Seek",
                Description = Properties.Strings.Stmt_Seek_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Seek [#]filenumber, position",
                Example = "Seek #1, 100",
                RelatedKeywords = new List<string> { "Open", "Get", "Put" }
            });
        }

        /// <summary>
        /// Adds ten entries in the Object category, including LSet and RSet.
        /// </summary>
        private void AddObjectStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Set",
                Description = Properties.Strings.Stmt_Set_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "Set objectvar = {objectexpression | New classname | Nothing}",
                Example = "Set obj = New MyClass",
                RelatedKeywords = new List<string> { "New", "Nothing" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "With",
                Description = Properties.Strings.Stmt_With_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "With object\n  statements\nEnd With",
                Example = "With myObject\n  .Property1 = value\n  .Property2 = value\nEnd With",
                RelatedKeywords = new List<string> { "End With" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "New",
                Description = Properties.Strings.Stmt_New_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "New classname",
                Example = "Dim obj As New MyClass",
                RelatedKeywords = new List<string> { "Set", "CreateObject" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Nothing",
                Description = Properties.Strings.Stmt_Nothing_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "Set object = Nothing",
                Example = "Set obj = Nothing",
                RelatedKeywords = new List<string> { "Set" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "CreateObject",
                Description = Properties.Strings.Stmt_CreateObject_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "CreateObject(class, [servername])",
                Example = "Set obj = CreateObject(\"Excel.Application\")",
                RelatedKeywords = new List<string> { "GetObject", "New" }
            });

            // The paths use C# escapes, so each doubled backslash in the literal is stored as a
            // single backslash.
            AddStatement(new VBAStatement
            {
                Keyword = "GetObject",
                Description = Properties.Strings.Stmt_GetObject_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "GetObject([pathname] [, class])",
                Example = "Set obj = GetObject(\"C:\\data.xlsx\")",
                RelatedKeywords = new List<string> { "CreateObject" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Load",
                Description = Properties.Strings.Stmt_Load_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "Load objectexpression",
                Example = "Load UserForm1\nUserForm1.Show",
                RelatedKeywords = new List<string> { "Unload", "New" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Unload",
                Description = Properties.Strings.Stmt_Unload_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "Unload objectexpression",
                Example = "Unload Me",
                RelatedKeywords = new List<string> { "Load" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "LSet",
                Description = Properties.Strings.Stmt_LSet_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "LSet stringvar = string\nLSet varname1 = varname2",
                Example = "LSet paddedName = \"Bob\"",
                RelatedKeywords = new List<string> { "RSet" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "RSet",
                Description = Properties.Strings.Stmt_RSet_Description,
                Category = VBAStatementCategory.Object,
                Syntax = "RSet stringvar = string",
                Example = "RSet paddedName = \"Bob\"",
                RelatedKeywords = new List<string> { "LSet" }
            });
        }

        /// <summary>
        /// Adds a single Array entry. The only other Array entry is ReDim, added by
        /// AddDeclarationStatements.
        /// </summary>
        private void AddArrayStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Erase",
                Description = Properties.Strings.Stmt_Erase_Description,
                Category = VBAStatementCategory.Array,
                Syntax = "Erase arraylist",
                Example = "Erase myArray",
                RelatedKeywords = new List<string> { "ReDim", "Dim" }
            });
        }

        /// <summary>
        /// Adds three Procedure entries. Together with Exit from the control-flow group, the
        /// Procedure category holds four.
        /// </summary>
        private void AddProcedureStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Call",
                Description = Properties.Strings.Stmt_Call_Description,
                Category = VBAStatementCategory.Procedure,
                Syntax = "Call procedurename [(argumentlist)]",
                Example = "Call MyProcedure(arg1, arg2)",
                RelatedKeywords = new List<string> { "Sub", "Function" }
            });

            // One "End" key covers every End form listed in its syntax. "End Sub" and "End If" are
            // not keys, so GetStatement returns null for them.
            AddStatement(new VBAStatement
            {
                Keyword = "End",
                Description = Properties.Strings.Stmt_End_Description,
                Category = VBAStatementCategory.Procedure,
                Syntax = "End {Sub | Function | Property | If | With | Select | Type | Enum}",
                Example = "End Sub",
                RelatedKeywords = new List<string> { "Exit" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Return",
                Description = Properties.Strings.Stmt_Return_Description,
                Category = VBAStatementCategory.Procedure,
                Syntax = "Return",
                Example = "Return",
                RelatedKeywords = new List<string> { "Exit" }
            });
        }

        /// <summary>
        /// Adds four Module entries, each keyed by its full phrase. GetStatement("Option") alone
        /// returns null.
        /// </summary>
        private void AddModuleStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Option Explicit",
                Description = Properties.Strings.Stmt_OptionExplicit_Description,
                Category = VBAStatementCategory.Module,
                Syntax = "Option Explicit",
                Example = "Option Explicit",
                RelatedKeywords = new List<string> { "Dim" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Option Compare",
                Description = Properties.Strings.Stmt_OptionCompare_Description,
                Category = VBAStatementCategory.Module,
                Syntax = "Option Compare {Binary | Text | Database}",
                Example = "Option Compare Text",
                RelatedKeywords = new List<string> { "StrComp" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Option Base",
                Description = Properties.Strings.Stmt_OptionBase_Description,
                Category = VBAStatementCategory.Module,
                Syntax = "Option Base {0 | 1}",
                Example = "Option Base 1",
                RelatedKeywords = new List<string> { "Dim", "ReDim" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Option Private Module",
                Description = Properties.Strings.Stmt_OptionPrivateModule_Description,
                Category = VBAStatementCategory.Module,
                Syntax = "Option Private Module",
                Example = "Option Private Module",
                RelatedKeywords = new List<string> { "Private" }
            });
        }

        /// <summary>
        /// Adds four Application entries. Debug.Print and Debug.Assert are keyed with the dot, so
        /// GetStatement("Debug") returns null.
        /// </summary>
        private void AddApplicationStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "DoEvents",
                Description = Properties.Strings.Stmt_DoEvents_Description,
                Category = VBAStatementCategory.Application,
                Syntax = "DoEvents()",
                Example = "DoEvents",
                RelatedKeywords = new List<string>()
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Stop",
                Description = Properties.Strings.Stmt_Stop_Description,
                Category = VBAStatementCategory.Application,
                Syntax = "Stop",
                Example = "Stop",
                RelatedKeywords = new List<string> { "End" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Debug.Print",
                Description = Properties.Strings.Stmt_DebugPrint_Description,
                Category = VBAStatementCategory.Application,
                Syntax = "Debug.Print [outputlist]",
                Example = "Debug.Print \"Value: \"; x",
                RelatedKeywords = new List<string> { "Print" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Debug.Assert",
                Description = Properties.Strings.Stmt_DebugAssert_Description,
                Category = VBAStatementCategory.Application,
                Syntax = "Debug.Assert booleanexpression",
                Example = "Debug.Assert x > 0",
                RelatedKeywords = new List<string> { "Stop" }
            });
        }

        /// <summary>
        /// Only Let, Randomize, Beep, SendKeys and AppActivate get the Miscellaneous category here.
        /// The eleven entries from ChDir to Unlock are categorized as FileIO.
        /// </summary>
        private void AddMiscellaneousStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Let",
                Description = Properties.Strings.Stmt_Let_Description,
                Category = VBAStatementCategory.Miscellaneous,
                Syntax = "Let varname = expression",
                Example = "Let x = 10",
                RelatedKeywords = new List<string> { "Set" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Randomize",
                Description = Properties.Strings.Stmt_Randomize_Description,
                Category = VBAStatementCategory.Miscellaneous,
                Syntax = "Randomize [number]",
                Example = "Randomize",
                RelatedKeywords = new List<string> { "Rnd" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Beep",
                Description = Properties.Strings.Stmt_Beep_Description,
                Category = VBAStatementCategory.Miscellaneous,
                Syntax = "Beep",
                Example = "Beep",
                RelatedKeywords = new List<string>()
            });

            AddStatement(new VBAStatement
            {
                Keyword = "SendKeys",
                Description = Properties.Strings.Stmt_SendKeys_Description,
                Category = VBAStatementCategory.Miscellaneous,
                Syntax = "SendKeys string, [wait]",
                Example = "SendKeys \"Hello\", True",
                RelatedKeywords = new List<string>()
            });

            AddStatement(new VBAStatement
            {
                Keyword = "AppActivate",
                Description = Properties.Strings.Stmt_AppActivate_Description,
                Category = VBAStatementCategory.Miscellaneous,
                Syntax = "AppActivate title, [wait]",
                Example = "AppActivate \"Notepad\"",
                RelatedKeywords = new List<string> { "Shell" }
            });

            // First of the eleven FileIO entries in this method. Category queries return them
            // together with the nine from AddFileIOStatements.
            AddStatement(new VBAStatement
            {
                Keyword = "ChDir",
                Description = Properties.Strings.Stmt_ChDir_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "ChDir path",
                Example = "ChDir \"C:\\MyFolder\"",
                RelatedKeywords = new List<string> { "CurDir", "ChDrive" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "ChDrive",
                Description = Properties.Strings.Stmt_ChDrive_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "ChDrive drive",
                Example = "ChDrive \"D\"",
                RelatedKeywords = new List<string> { "ChDir" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "MkDir",
                Description = Properties.Strings.Stmt_MkDir_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "MkDir path",
                Example = "MkDir \"C:\\NewFolder\"",
                RelatedKeywords = new List<string> { "RmDir" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "RmDir",
                Description = Properties.Strings.Stmt_RmDir_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "RmDir path",
                Example = "RmDir \"C:\\OldFolder\"",
                RelatedKeywords = new List<string> { "MkDir" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Kill",
                Description = Properties.Strings.Stmt_Kill_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Kill pathname",
                Example = "Kill \"C:\\temp.txt\"",
                RelatedKeywords = new List<string> { "Dir" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Name",
                Description = Properties.Strings.Stmt_Name_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Name oldpathname As newpathname",
                Example = "Name \"old.txt\" As \"new.txt\"",
                RelatedKeywords = new List<string>()
            });

            AddStatement(new VBAStatement
            {
                Keyword = "FileCopy",
                Description = Properties.Strings.Stmt_FileCopy_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "FileCopy source, destination",
                Example = "FileCopy \"C:\\file.txt\", \"D:\\file.txt\"",
                RelatedKeywords = new List<string> { "Kill", "Name" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "SetAttr",
                Description = Properties.Strings.Stmt_SetAttr_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "SetAttr pathname, attributes",
                Example = "SetAttr \"file.txt\", vbReadOnly",
                RelatedKeywords = new List<string> { "GetAttr" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Width",
                Description = Properties.Strings.Stmt_Width_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Width #filenumber, width",
                Example = "Width #1, 80",
                RelatedKeywords = new List<string> { "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Lock",
                Description = Properties.Strings.Stmt_Lock_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Lock [#]filenumber [, recordrange]",
                Example = "Lock #1",
                RelatedKeywords = new List<string> { "Unlock", "Open" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Unlock",
                Description = Properties.Strings.Stmt_Unlock_Description,
                Category = VBAStatementCategory.FileIO,
                Syntax = "Unlock [#]filenumber [, recordrange]",
                Example = "Unlock #1",
                RelatedKeywords = new List<string> { "Lock", "Open" }
            });
        }

        /// <summary>
        /// Adds four entries, all in the EventHandling category.
        /// </summary>
        private void AddEventHandlingStatements()
        {
            AddStatement(new VBAStatement
            {
                Keyword = "Event",
                Description = Properties.Strings.Stmt_Event_Description,
                Category = VBAStatementCategory.EventHandling,
                Syntax = "[Public] Event eventname([arglist])",
                Example = "Public Event Progress(ByVal PercentDone As Integer)",
                RelatedKeywords = new List<string> { "RaiseEvent", "WithEvents" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "RaiseEvent",
                Description = Properties.Strings.Stmt_RaiseEvent_Description,
                Category = VBAStatementCategory.EventHandling,
                Syntax = "RaiseEvent eventname[(argumentlist)]",
                Example = "RaiseEvent Progress(50)",
                RelatedKeywords = new List<string> { "Event", "WithEvents" }
            });

            // The "|" and braces in Syntax strings mark alternatives for display only. No code in
            // this class parses them.
            AddStatement(new VBAStatement
            {
                Keyword = "WithEvents",
                Description = Properties.Strings.Stmt_WithEvents_Description,
                Category = VBAStatementCategory.EventHandling,
                Syntax = "Dim|Private|Public WithEvents varname As classname",
                Example = "Private WithEvents m_Worker As ClsWorker\n\nPrivate Sub m_Worker_Progress(ByVal PercentDone As Integer)\n  Debug.Print PercentDone\nEnd Sub",
                RelatedKeywords = new List<string> { "Event", "RaiseEvent" }
            });

            AddStatement(new VBAStatement
            {
                Keyword = "Implements",
                Description = Properties.Strings.Stmt_Implements_Description,
                Category = VBAStatementCategory.EventHandling,
                Syntax = "Implements interfacename",
                Example = "Implements IShape\n\nPrivate Sub IShape_Draw()\n  ' implementation\nEnd Sub",
                RelatedKeywords = new List<string>()
            });
        }

        /// <summary>
        /// The only method that writes to the dictionary. It uses the indexer rather than Add, so a
        /// second entry with the same keyword, compared without case, silently replaces the first
        /// instead of throwing. A null Keyword makes the indexer throw ArgumentNullException.
        /// </summary>
        private void AddStatement(VBAStatement statement)
        {
            _statements[statement.Keyword] = statement;
        }
    }
}
