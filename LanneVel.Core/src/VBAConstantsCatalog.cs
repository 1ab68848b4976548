/*
 * Holds a single, lazily built table of VBA constant names and answers lookups against it. The
 * table covers the core VBA library, the Office host object models, DAO, ADO and key codes. The
 * first read of Instance runs the private constructor, which makes a case-insensitive dictionary
 * and fills it through InitializeConstants. Each group method either builds a VBAConstant inline
 * or calls a helper that fixes Type, Category and OriginHost, and every path ends in AddConstant.
 * Once construction is over, nothing in the class writes to the dictionary. Exact-name queries use
 * the dictionary hash, while category and partial-name queries scan every entry and copy the
 * matches into a new list.
 */
using LanneVel.Core.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Catálogo de constantes intrínsecas (built-in) de la biblioteca estándar VBA de Office
    /// </summary>
    public class VBAConstantsCatalog
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safe mode runs the factory at most once, even when
        /// several threads read Instance at the same moment. It runs it only on first access, so
        /// the whole table is built only when something first asks for it. If the constructor
        /// throws, Lazy keeps that exception and rethrows it on every later read of Instance, so
        /// the catalog cannot recover within the same process.
        /// </summary>
        private static readonly Lazy<VBAConstantsCatalog> _instance =
            new Lazy<VBAConstantsCatalog>(() => new VBAConstantsCatalog());

        /// <summary>
        /// Every caller shares this one object. Because the constructor is private, this property
        /// is the only way to get a catalog, and all callers see the same dictionary contents.
        /// </summary>
        public static VBAConstantsCatalog Instance => _instance.Value;

        /// <summary>
        /// Maps a constant name to its entry. Each key equals the Name of its value because
        /// AddConstant uses Name as the key. Readonly only stops the field from being reassigned;
        /// the contents are written during construction through AddConstant.
        /// </summary>
        private readonly Dictionary<string, VBAConstant> _constants;

        /// <summary>
        /// The order of the two steps matters: the dictionary must exist before InitializeConstants
        /// runs, because every Add helper writes straight into _constants and would hit a null
        /// field otherwise.
        /// </summary>
        private VBAConstantsCatalog()
        {
            // OrdinalIgnoreCase makes every lookup ignore letter case with plain character
            // comparison and no culture rules. For example, GetConstant("VBCRLF") and
            // ContainsConstant("vbcrlf") both find the entry stored as "vbCrLf". It also means
            // that two names differing only in case share one slot.
            _constants = new Dictionary<string, VBAConstant>(StringComparer.OrdinalIgnoreCase);
            // All group loaders finish before the constructor returns, so Instance never exposes a
            // partly filled catalog. Any exception raised while filling, such as from a Strings
            // property, escapes the constructor and is caught by Lazy.
            InitializeConstants();
        }

        /// <summary>
        /// Obtiene todas las constantes disponibles
        /// </summary>
        public IReadOnlyCollection<VBAConstant> GetAllConstants()
        {
            // ToList copies every value into a new list on each call. The caller gets a snapshot
            // that it can keep or change without touching the catalog. The cost is one full copy
            // of the table per call, so callers that query often should keep the result rather
            // than calling again.
            return _constants.Values.ToList();
        }

        /// <summary>
        /// Obtiene una constante por su nombre
        /// </summary>
        public VBAConstant GetConstant(string name)
        {
            // An unknown name returns null rather than throwing, so callers must check the result
            // before reading its members. A null name is a different case: Dictionary.TryGetValue
            // throws ArgumentNullException for a null key. Matching ignores case, as set up in the
            // constructor.
            return _constants.TryGetValue(name, out var constant) ? constant : null;
        }

        /// <summary>
        /// Obtiene constantes por categoría
        /// </summary>
        public IReadOnlyCollection<VBAConstant> GetConstantsByCategory(VBAConstantCategory category)
        {
            // Scans every entry linearly and compares its Category, then copies the matches into a
            // new list. A category with no entries, such as one no loader uses, yields an empty
            // list, never null.
            return _constants.Values.Where(c => c.Category == category).ToList();
        }

        /// <summary>
        /// Verifica si una palabra es una constante intrínseca
        /// </summary>
        public bool ContainsConstant(string name)
        {
            // Uses the same case-insensitive key test as GetConstant but returns only whether the
            // name exists. A null name makes the dictionary throw ArgumentNullException instead of
            // returning false.
            return _constants.ContainsKey(name);
        }

        /// <summary>
        /// Busca constantes por nombre parcial
        /// </summary>
        public IReadOnlyCollection<VBAConstant> SearchConstants(string partialName)
        {
            // Does a substring test on each Name, ignoring case. For example, "crlf" finds vbCrLf.
            // An empty partialName matches every entry, because IndexOf returns 0 for an empty
            // search string, so the whole table comes back. A null partialName throws
            // ArgumentNullException from IndexOf. The result is always a new list.
            return _constants.Values
                .Where(c => c.Name.IndexOf(partialName, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
        }

        /// <summary>
        /// Call order only matters when two groups add the same name, ignoring case. AddConstant
        /// overwrites on a repeat, so the entry added later replaces the earlier one with no error.
        /// Reordering these calls can therefore change which entry a lookup returns if names ever
        /// collide.
        /// </summary>
        private void InitializeConstants()
        {
            // Constantes de caracteres y texto
            AddStringConstants();

            // Constantes de colores
            AddColorConstants();

            // Constantes de comparación
            AddComparisonConstants();

            // Constantes de formato de fecha
            AddDateFormatConstants();

            // Constantes de atributos de archivo
            AddFileAttributeConstants();

            // Constantes de tipos de variable
            AddVarTypeConstants();

            // Constantes de errores
            AddErrorConstants();

            // Constantes de sistema
            AddSystemConstants();

            // Constantes de directorios
            AddDirectoryConstants();

            // Constantes de calendario
            AddCalendarConstants();

            // Constantes de formularios
            AddFormConstants();

            // From here on, the loaders cover host object models and data-access libraries and set
            // OriginHost explicitly. The core-library groups above build their entries inline
            // without setting OriginHost, so those entries keep whatever default VBAConstant gives
            // that property.
            InitializeAccessConstants();
            InitializeExcelConstants();
            InitializeWordConstants();
            InitializePowerPointConstants();
            InitializeOutlookConstants();
            InitializeDaoConstants();
            InitializeDaoRecordsetTypeConstants();
            InitializeAdoLockTypeConstants();
            InitializeOfficeCommandBarConstants();
            InitializeAccessSysCmdConstants();
            // Key codes get their own KeyCode category. GetConstantsByCategory(KeyCode) therefore
            // lists them apart from both the core groups and the host groups.
            InitializeKeyCodeConstants();
        }

        /// <summary>
        /// Adds the recordset open types. Each of the values 1, 2, 4, 8 and 16 sets a single
        /// distinct bit.
        /// </summary>
        private void InitializeDaoRecordsetTypeConstants()
        {
            AddDaoRecordsetTypeConstant("dbOpenTable", "1", Strings.DaoConst_dbOpenTable_Description);
            AddDaoRecordsetTypeConstant("dbOpenDynaset", "2", Strings.DaoConst_dbOpenDynaset_Description);
            AddDaoRecordsetTypeConstant("dbOpenSnapshot", "4", Strings.DaoConst_dbOpenSnapshot_Description);
            AddDaoRecordsetTypeConstant("dbOpenForwardOnly", "8", Strings.DaoConst_dbOpenForwardOnly_Description);
            AddDaoRecordsetTypeConstant("dbOpenDynamic", "16", Strings.DaoConst_dbOpenDynamic_Description);
        }

        /// <summary>
        /// Shares the Database category with AddDaoConstant and AddAdoLockTypeConstant.
        /// GetConstantsByCategory(Database) therefore returns DAO field types, DAO recordset types
        /// and ADO lock types together, and only Type ("RecordsetTypeEnum" here) tells them apart.
        /// </summary>
        private void AddDaoRecordsetTypeConstant(string name, string value, string description)
        {
            // Each call builds a new VBAConstant instance, so no two catalog entries share an
            // object.
            AddConstant(new VBAConstant
            {
                Name = name,
                Value = value,
                Type = "RecordsetTypeEnum",
                Category = VBAConstantCategory.Database,
                OriginHost = VBAHostApplication.None,
                Description = description,
            });
        }

        /// <summary>
        /// Adds the ADO lock types, numbered 1 through 4 in a row. Unlike the recordset types
        /// above, these are not single bits: 3 is its own choice, not 1 plus 2.
        /// </summary>
        private void InitializeAdoLockTypeConstants()
        {
            AddAdoLockTypeConstant("adLockReadOnly", "1", Strings.AdoConst_adLockReadOnly_Description);
            AddAdoLockTypeConstant("adLockPessimistic", "2", Strings.AdoConst_adLockPessimistic_Description);
            AddAdoLockTypeConstant("adLockOptimistic", "3", Strings.AdoConst_adLockOptimistic_Description);
            AddAdoLockTypeConstant("adLockBatchOptimistic", "4", Strings.AdoConst_adLockBatchOptimistic_Description);
        }

        /// <summary>
        /// Has the same shape as the DAO helpers but sets Type to "LockTypeEnum". It also gives
        /// OriginHost the value None rather than an Office host.
        /// </summary>
        private void AddAdoLockTypeConstant(string name, string value, string description)
        {
            AddConstant(new VBAConstant
            {
                Name = name,
                Value = value,
                Type = "LockTypeEnum",
                Category = VBAConstantCategory.Database,
                OriginHost = VBAHostApplication.None,
                Description = description,
            });
        }

        /// <summary>
        /// Tags the command bar types with VBAHostApplication.AllHosts instead of a single
        /// application. AddHostConstant still files them under the HostObjectModel category with
        /// the per-host enums.
        /// </summary>
        private void InitializeOfficeCommandBarConstants()
        {
            // The three MsoBarType values run 0, 1, 2 and share the Type string, which is what
            // groups them.
            AddHostConstant("msoBarTypeNormal", "0", "MsoBarType", VBAHostApplication.AllHosts, Strings.HostConst_msoBarTypeNormal_Description);
            AddHostConstant("msoBarTypeMenuBar", "1", "MsoBarType", VBAHostApplication.AllHosts, Strings.HostConst_msoBarTypeMenuBar_Description);
            AddHostConstant("msoBarTypePopup", "2", "MsoBarType", VBAHostApplication.AllHosts, Strings.HostConst_msoBarTypePopup_Description);
        }

        /// <summary>
        /// Adds the Access SysCmd actions. The values run from 1 to 10 and then jump to 13, and the
        /// catalog holds only the values listed here, so a lookup for any other SysCmd name returns
        /// null.
        /// </summary>
        private void InitializeAccessSysCmdConstants()
        {
            AddHostConstant("acSysCmdInitMeter", "1", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdInitMeter_Description);
            AddHostConstant("acSysCmdUpdateMeter", "2", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdUpdateMeter_Description);
            AddHostConstant("acSysCmdRemoveMeter", "3", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdRemoveMeter_Description);
            AddHostConstant("acSysCmdSetStatus", "4", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdSetStatus_Description);
            AddHostConstant("acSysCmdClearStatus", "5", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdClearStatus_Description);
            AddHostConstant("acSysCmdRuntime", "6", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdRuntime_Description);
            AddHostConstant("acSysCmdAccessVer", "7", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdAccessVer_Description);
            AddHostConstant("acSysCmdIniFile", "8", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdIniFile_Description);
            AddHostConstant("acSysCmdAccessDir", "9", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdAccessDir_Description);
            AddHostConstant("acSysCmdGetObjectState", "10", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdGetObjectState_Description);
            AddHostConstant("acSysCmdGetWorkgroupFile", "13", "AcSysCmdAction", VBAHostApplication.Access, Strings.HostConst_acSysCmdGetWorkgroupFile_Description);
        }

        /// <summary>
        /// Each key code is stored as decimal text. Several runs follow a fixed offset from the
        /// name: vbKey0 to vbKey9 are 48 to 57, vbKeyA to vbKeyZ are 65 to 90, a numpad digit is 96
        /// plus the digit, and a function key is 111 plus its number, so vbKeyF5 is 116.
        /// </summary>
        private void InitializeKeyCodeConstants()
        {
            // The mouse buttons come first with small values (1, 2 and 4), with vbKeyCancel placed
            // in between at 3.
            AddKeyCodeConstant("vbKeyLButton", "1", Strings.KeyConst_vbKeyLButton_Description);
            AddKeyCodeConstant("vbKeyRButton", "2", Strings.KeyConst_vbKeyRButton_Description);
            AddKeyCodeConstant("vbKeyCancel", "3", Strings.KeyConst_vbKeyCancel_Description);
            AddKeyCodeConstant("vbKeyMButton", "4", Strings.KeyConst_vbKeyMButton_Description);
            AddKeyCodeConstant("vbKeyBack", "8", Strings.KeyConst_vbKeyBack_Description);
            AddKeyCodeConstant("vbKeyTab", "9", Strings.KeyConst_vbKeyTab_Description);
            AddKeyCodeConstant("vbKeyClear", "12", Strings.KeyConst_vbKeyClear_Description);
            AddKeyCodeConstant("vbKeyReturn", "13", Strings.KeyConst_vbKeyReturn_Description);
            AddKeyCodeConstant("vbKeyShift", "16", Strings.KeyConst_vbKeyShift_Description);
            AddKeyCodeConstant("vbKeyControl", "17", Strings.KeyConst_vbKeyControl_Description);
            AddKeyCodeConstant("vbKeyMenu", "18", Strings.KeyConst_vbKeyMenu_Description);
            AddKeyCodeConstant("vbKeyPause", "19", Strings.KeyConst_vbKeyPause_Description);
            AddKeyCodeConstant("vbKeyCapital", "20", Strings.KeyConst_vbKeyCapital_Description);
            AddKeyCodeConstant("vbKeyEscape", "27", Strings.KeyConst_vbKeyEscape_Description);
            AddKeyCodeConstant("vbKeySpace", "32", Strings.KeyConst_vbKeySpace_Description);
            AddKeyCodeConstant("vbKeyPageUp", "33", Strings.KeyConst_vbKeyPageUp_Description);
            AddKeyCodeConstant("vbKeyPageDown", "34", Strings.KeyConst_vbKeyPageDown_Description);
            AddKeyCodeConstant("vbKeyEnd", "35", Strings.KeyConst_vbKeyEnd_Description);
            AddKeyCodeConstant("vbKeyHome", "36", Strings.KeyConst_vbKeyHome_Description);
            AddKeyCodeConstant("vbKeyLeft", "37", Strings.KeyConst_vbKeyLeft_Description);
            AddKeyCodeConstant("vbKeyUp", "38", Strings.KeyConst_vbKeyUp_Description);
            AddKeyCodeConstant("vbKeyRight", "39", Strings.KeyConst_vbKeyRight_Description);
            AddKeyCodeConstant("vbKeyDown", "40", Strings.KeyConst_vbKeyDown_Description);
            AddKeyCodeConstant("vbKeySelect", "41", Strings.KeyConst_vbKeySelect_Description);
            AddKeyCodeConstant("vbKeyPrint", "42", Strings.KeyConst_vbKeyPrint_Description);
            AddKeyCodeConstant("vbKeyExecute", "43", Strings.KeyConst_vbKeyExecute_Description);
            AddKeyCodeConstant("vbKeySnapshot", "44", Strings.KeyConst_vbKeySnapshot_Description);
            AddKeyCodeConstant("vbKeyInsert", "45", Strings.KeyConst_vbKeyInsert_Description);
            AddKeyCodeConstant("vbKeyDelete", "46", Strings.KeyConst_vbKeyDelete_Description);
            AddKeyCodeConstant("vbKeyHelp", "47", Strings.KeyConst_vbKeyHelp_Description);
            // vbKeyNumlock (144) sits out of numeric order among the lower codes. Entries are
            // keyed by name, so where a call appears has no effect on lookups.
            AddKeyCodeConstant("vbKeyNumlock", "144", Strings.KeyConst_vbKeyNumlock_Description);
            // The digit key values 48 to 57 equal the character codes of '0' to '9', so a digit
            // maps to its key by adding 48.
            AddKeyCodeConstant("vbKey0", "48", Strings.KeyConst_vbKey0_Description);
            AddKeyCodeConstant("vbKey1", "49", Strings.KeyConst_vbKey1_Description);
            AddKeyCodeConstant("vbKey2", "50", Strings.KeyConst_vbKey2_Description);
            AddKeyCodeConstant("vbKey3", "51", Strings.KeyConst_vbKey3_Description);
            AddKeyCodeConstant("vbKey4", "52", Strings.KeyConst_vbKey4_Description);
            AddKeyCodeConstant("vbKey5", "53", Strings.KeyConst_vbKey5_Description);
            AddKeyCodeConstant("vbKey6", "54", Strings.KeyConst_vbKey6_Description);
            AddKeyCodeConstant("vbKey7", "55", Strings.KeyConst_vbKey7_Description);
            AddKeyCodeConstant("vbKey8", "56", Strings.KeyConst_vbKey8_Description);
            AddKeyCodeConstant("vbKey9", "57", Strings.KeyConst_vbKey9_Description);
            // The letter key values 65 to 90 equal the character codes of uppercase 'A' to 'Z'.
            // There are no separate lowercase key constants.
            AddKeyCodeConstant("vbKeyA", "65", Strings.KeyConst_vbKeyA_Description);
            AddKeyCodeConstant("vbKeyB", "66", Strings.KeyConst_vbKeyB_Description);
            AddKeyCodeConstant("vbKeyC", "67", Strings.KeyConst_vbKeyC_Description);
            AddKeyCodeConstant("vbKeyD", "68", Strings.KeyConst_vbKeyD_Description);
            AddKeyCodeConstant("vbKeyE", "69", Strings.KeyConst_vbKeyE_Description);
            AddKeyCodeConstant("vbKeyF", "70", Strings.KeyConst_vbKeyF_Description);
            AddKeyCodeConstant("vbKeyG", "71", Strings.KeyConst_vbKeyG_Description);
            AddKeyCodeConstant("vbKeyH", "72", Strings.KeyConst_vbKeyH_Description);
            AddKeyCodeConstant("vbKeyI", "73", Strings.KeyConst_vbKeyI_Description);
            AddKeyCodeConstant("vbKeyJ", "74", Strings.KeyConst_vbKeyJ_Description);
            AddKeyCodeConstant("vbKeyK", "75", Strings.KeyConst_vbKeyK_Description);
            AddKeyCodeConstant("vbKeyL", "76", Strings.KeyConst_vbKeyL_Description);
            AddKeyCodeConstant("vbKeyM", "77", Strings.KeyConst_vbKeyM_Description);
            AddKeyCodeConstant("vbKeyN", "78", Strings.KeyConst_vbKeyN_Description);
            AddKeyCodeConstant("vbKeyO", "79", Strings.KeyConst_vbKeyO_Description);
            AddKeyCodeConstant("vbKeyP", "80", Strings.KeyConst_vbKeyP_Description);
            AddKeyCodeConstant("vbKeyQ", "81", Strings.KeyConst_vbKeyQ_Description);
            AddKeyCodeConstant("vbKeyR", "82", Strings.KeyConst_vbKeyR_Description);
            AddKeyCodeConstant("vbKeyS", "83", Strings.KeyConst_vbKeyS_Description);
            AddKeyCodeConstant("vbKeyT", "84", Strings.KeyConst_vbKeyT_Description);
            AddKeyCodeConstant("vbKeyU", "85", Strings.KeyConst_vbKeyU_Description);
            AddKeyCodeConstant("vbKeyV", "86", Strings.KeyConst_vbKeyV_Description);
            AddKeyCodeConstant("vbKeyW", "87", Strings.KeyConst_vbKeyW_Description);
            AddKeyCodeConstant("vbKeyX", "88", Strings.KeyConst_vbKeyX_Description);
            AddKeyCodeConstant("vbKeyY", "89", Strings.KeyConst_vbKeyY_Description);
            AddKeyCodeConstant("vbKeyZ", "90", Strings.KeyConst_vbKeyZ_Description);
            // Each numpad digit is 96 plus the digit, for example vbKeyNumpad7 is 103. These codes
            // are distinct from the top-row digit codes.
            AddKeyCodeConstant("vbKeyNumpad0", "96", Strings.KeyConst_vbKeyNumpad0_Description);
            AddKeyCodeConstant("vbKeyNumpad1", "97", Strings.KeyConst_vbKeyNumpad1_Description);
            AddKeyCodeConstant("vbKeyNumpad2", "98", Strings.KeyConst_vbKeyNumpad2_Description);
            AddKeyCodeConstant("vbKeyNumpad3", "99", Strings.KeyConst_vbKeyNumpad3_Description);
            AddKeyCodeConstant("vbKeyNumpad4", "100", Strings.KeyConst_vbKeyNumpad4_Description);
            AddKeyCodeConstant("vbKeyNumpad5", "101", Strings.KeyConst_vbKeyNumpad5_Description);
            AddKeyCodeConstant("vbKeyNumpad6", "102", Strings.KeyConst_vbKeyNumpad6_Description);
            AddKeyCodeConstant("vbKeyNumpad7", "103", Strings.KeyConst_vbKeyNumpad7_Description);
            AddKeyCodeConstant("vbKeyNumpad8", "104", Strings.KeyConst_vbKeyNumpad8_Description);
            AddKeyCodeConstant("vbKeyNumpad9", "105", Strings.KeyConst_vbKeyNumpad9_Description);
            // The numpad operator keys carry on from vbKeyNumpad9 (105) with 106 to 111, so the
            // numpad block is one unbroken run from 96 to 111.
            AddKeyCodeConstant("vbKeyMultiply", "106", Strings.KeyConst_vbKeyMultiply_Description);
            AddKeyCodeConstant("vbKeyAdd", "107", Strings.KeyConst_vbKeyAdd_Description);
            AddKeyCodeConstant("vbKeySeparator", "108", Strings.KeyConst_vbKeySeparator_Description);
            AddKeyCodeConstant("vbKeySubtract", "109", Strings.KeyConst_vbKeySubtract_Description);
            AddKeyCodeConstant("vbKeyDecimal", "110", Strings.KeyConst_vbKeyDecimal_Description);
            AddKeyCodeConstant("vbKeyDivide", "111", Strings.KeyConst_vbKeyDivide_Description);
            // Each function key is 111 plus its number, running without gaps from vbKeyF1 at 112
            // to vbKeyF16 at 127.
            AddKeyCodeConstant("vbKeyF1", "112", Strings.KeyConst_vbKeyF1_Description);
            AddKeyCodeConstant("vbKeyF2", "113", Strings.KeyConst_vbKeyF2_Description);
            AddKeyCodeConstant("vbKeyF3", "114", Strings.KeyConst_vbKeyF3_Description);
            AddKeyCodeConstant("vbKeyF4", "115", Strings.KeyConst_vbKeyF4_Description);
            AddKeyCodeConstant("vbKeyF5", "116", Strings.KeyConst_vbKeyF5_Description);
            AddKeyCodeConstant("vbKeyF6", "117", Strings.KeyConst_vbKeyF6_Description);
            AddKeyCodeConstant("vbKeyF7", "118", Strings.KeyConst_vbKeyF7_Description);
            AddKeyCodeConstant("vbKeyF8", "119", Strings.KeyConst_vbKeyF8_Description);
            AddKeyCodeConstant("vbKeyF9", "120", Strings.KeyConst_vbKeyF9_Description);
            AddKeyCodeConstant("vbKeyF10", "121", Strings.KeyConst_vbKeyF10_Description);
            AddKeyCodeConstant("vbKeyF11", "122", Strings.KeyConst_vbKeyF11_Description);
            AddKeyCodeConstant("vbKeyF12", "123", Strings.KeyConst_vbKeyF12_Description);
            AddKeyCodeConstant("vbKeyF13", "124", Strings.KeyConst_vbKeyF13_Description);
            AddKeyCodeConstant("vbKeyF14", "125", Strings.KeyConst_vbKeyF14_Description);
            AddKeyCodeConstant("vbKeyF15", "126", Strings.KeyConst_vbKeyF15_Description);
            AddKeyCodeConstant("vbKeyF16", "127", Strings.KeyConst_vbKeyF16_Description);
        }

        /// <summary>
        /// Every key code entry gets Type "KeyCodeConstants", Category KeyCode and OriginHost None.
        /// Only Name, Value and Description vary from call to call.
        /// </summary>
        private void AddKeyCodeConstant(string name, string value, string description)
        {
            AddConstant(new VBAConstant
            {
                Name = name,
                Value = value,
                Type = "KeyCodeConstants",
                Category = VBAConstantCategory.KeyCode,
                OriginHost = VBAHostApplication.None,
                Description = description,
            });
        }

        /// <summary>
        /// In this group, Value holds VBA source text rather than the character itself. "Chr(13)"
        /// is the expression, not a one-character string, so code that shows or evaluates Value
        /// here must treat it as an expression, not a number.
        /// </summary>
        private void AddStringConstants()
        {
            // The Description is read from the Strings resource property at this moment and stored
            // on the entry. The text is therefore fixed once, when the catalog is built, and later
            // changes to what that property returns do not reach stored entries.
            AddConstant(new VBAConstant { Name = "vbCr", Value = "Chr(13)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbCr_Description });
            AddConstant(new VBAConstant { Name = "vbLf", Value = "Chr(10)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbLf_Description });
            // vbCrLf and vbNewLine carry the same Value text, "Chr(13) & Chr(10)". A search by
            // Value would therefore find two names, while lookups by Name stay unique.
            AddConstant(new VBAConstant { Name = "vbCrLf", Value = "Chr(13) & Chr(10)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbCrLf_Description });
            AddConstant(new VBAConstant { Name = "vbNewLine", Value = "Chr(13) & Chr(10)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbNewLine_Description });
            AddConstant(new VBAConstant { Name = "vbTab", Value = "Chr(9)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbTab_Description });
            AddConstant(new VBAConstant { Name = "vbBack", Value = "Chr(8)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbBack_Description });
            AddConstant(new VBAConstant { Name = "vbFormFeed", Value = "Chr(12)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbFormFeed_Description });
            AddConstant(new VBAConstant { Name = "vbVerticalTab", Value = "Chr(11)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbVerticalTab_Description });
            // vbNullChar is the expression for the character with code 0. It is distinct from
            // vbNullString below, which is stored as a string literal instead of a Chr call.
            AddConstant(new VBAConstant { Name = "vbNullChar", Value = "Chr(0)", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbNullChar_Description });
            // The C# literal "\"\"" is two quote characters, the VBA source form of an empty
            // string literal, which keeps this Value in the same source-text form as the rest of
            // the group.
            AddConstant(new VBAConstant { Name = "vbNullString", Value = "\"\"", Type = "String", Category = VBAConstantCategory.String, Description = Strings.Const_vbNullString_Description });
        }

        /// <summary>
        /// Colors are stored as hex text with a 0x prefix, not as decimal. Red sits in the lowest
        /// byte, green in the middle byte and blue in the third. So vbYellow 0xFFFF is red 0xFF
        /// plus green 0xFF00, vbCyan 0xFFFF00 is green plus blue, and vbWhite sets all three.
        /// </summary>
        private void AddColorConstants()
        {
            // vbBlack is stored as "0x0" rather than "0", so parsing Value here needs to handle
            // the hex prefix even for zero.
            AddConstant(new VBAConstant { Name = "vbBlack", Value = "0x0", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbBlack_Description });
            AddConstant(new VBAConstant { Name = "vbRed", Value = "0xFF", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbRed_Description });
            AddConstant(new VBAConstant { Name = "vbGreen", Value = "0xFF00", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbGreen_Description });
            AddConstant(new VBAConstant { Name = "vbYellow", Value = "0xFFFF", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbYellow_Description });
            AddConstant(new VBAConstant { Name = "vbBlue", Value = "0xFF0000", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbBlue_Description });
            AddConstant(new VBAConstant { Name = "vbMagenta", Value = "0xFF00FF", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbMagenta_Description });
            AddConstant(new VBAConstant { Name = "vbCyan", Value = "0xFFFF00", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbCyan_Description });
            AddConstant(new VBAConstant { Name = "vbWhite", Value = "0xFFFFFF", Type = "Long", Category = VBAConstantCategory.Color, Description = Strings.Const_vbWhite_Description });
        }

        /// <summary>
        /// Adds the compare method values, which run 0, 1, 2 and share Type "VbCompareMethod".
        /// </summary>
        private void AddComparisonConstants()
        {
            AddConstant(new VBAConstant { Name = "vbBinaryCompare", Value = "0", Type = "VbCompareMethod", Category = VBAConstantCategory.Comparison, Description = Strings.Const_vbBinaryCompare_Description });
            AddConstant(new VBAConstant { Name = "vbTextCompare", Value = "1", Type = "VbCompareMethod", Category = VBAConstantCategory.Comparison, Description = Strings.Const_vbTextCompare_Description });
            AddConstant(new VBAConstant { Name = "vbDatabaseCompare", Value = "2", Type = "VbCompareMethod", Category = VBAConstantCategory.Comparison, Description = Strings.Const_vbDatabaseCompare_Description });
        }

        /// <summary>
        /// Adds the date format selectors, which run from 0 to 4 in a row under Type
        /// "VbDateTimeFormat".
        /// </summary>
        private void AddDateFormatConstants()
        {
            AddConstant(new VBAConstant { Name = "vbGeneralDate", Value = "0", Type = "VbDateTimeFormat", Category = VBAConstantCategory.DateFormat, Description = Strings.Const_vbGeneralDate_Description });
            AddConstant(new VBAConstant { Name = "vbLongDate", Value = "1", Type = "VbDateTimeFormat", Category = VBAConstantCategory.DateFormat, Description = Strings.Const_vbLongDate_Description });
            AddConstant(new VBAConstant { Name = "vbShortDate", Value = "2", Type = "VbDateTimeFormat", Category = VBAConstantCategory.DateFormat, Description = Strings.Const_vbShortDate_Description });
            AddConstant(new VBAConstant { Name = "vbLongTime", Value = "3", Type = "VbDateTimeFormat", Category = VBAConstantCategory.DateFormat, Description = Strings.Const_vbLongTime_Description });
            AddConstant(new VBAConstant { Name = "vbShortTime", Value = "4", Type = "VbDateTimeFormat", Category = VBAConstantCategory.DateFormat, Description = Strings.Const_vbShortTime_Description });
        }

        /// <summary>
        /// The file attribute values are bit flags, except for vbNormal, which is 0 and means no
        /// bits are set. They combine by adding, for example vbReadOnly + vbHidden = 3 and
        /// vbDirectory + vbArchive = 48.
        /// </summary>
        private void AddFileAttributeConstants()
        {
            AddConstant(new VBAConstant { Name = "vbNormal", Value = "0", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbNormal_Description });
            AddConstant(new VBAConstant { Name = "vbReadOnly", Value = "1", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbReadOnly_Description });
            AddConstant(new VBAConstant { Name = "vbHidden", Value = "2", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbHidden_Description });
            AddConstant(new VBAConstant { Name = "vbSystem", Value = "4", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbSystem_Description });
            AddConstant(new VBAConstant { Name = "vbVolume", Value = "8", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbVolume_Description });
            AddConstant(new VBAConstant { Name = "vbDirectory", Value = "16", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbDirectory_Description });
            AddConstant(new VBAConstant { Name = "vbArchive", Value = "32", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbArchive_Description });
            // vbAlias at 64 is the highest single bit in this group, so the flags listed here fit
            // within 127 when all of them are added together.
            AddConstant(new VBAConstant { Name = "vbAlias", Value = "64", Type = "VbFileAttribute", Category = VBAConstantCategory.FileAttribute, Description = Strings.Const_vbAlias_Description });
        }

        /// <summary>
        /// Adds the VarType codes, stored as decimal text. The values run from 0 to 14, skip 15 and
        /// 16, then continue with vbByte at 17, and vbArray stands apart at 8192.
        /// </summary>
        private void AddVarTypeConstants()
        {
            AddConstant(new VBAConstant { Name = "vbEmpty", Value = "0", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbEmpty_Description });
            AddConstant(new VBAConstant { Name = "vbNull", Value = "1", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbNull_Description });
            AddConstant(new VBAConstant { Name = "vbInteger", Value = "2", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbInteger_Description });
            AddConstant(new VBAConstant { Name = "vbLong", Value = "3", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbLong_Description });
            AddConstant(new VBAConstant { Name = "vbSingle", Value = "4", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbSingle_Description });
            AddConstant(new VBAConstant { Name = "vbDouble", Value = "5", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbDouble_Description });
            AddConstant(new VBAConstant { Name = "vbCurrency", Value = "6", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbCurrency_Description });
            AddConstant(new VBAConstant { Name = "vbDate", Value = "7", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbDate_Description });
            AddConstant(new VBAConstant { Name = "vbString", Value = "8", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbString_Description });
            AddConstant(new VBAConstant { Name = "vbObject", Value = "9", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbObject_Description });
            AddConstant(new VBAConstant { Name = "vbError", Value = "10", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbError_Description });
            AddConstant(new VBAConstant { Name = "vbBoolean", Value = "11", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbBoolean_Description });
            AddConstant(new VBAConstant { Name = "vbVariant", Value = "12", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbVariant_Description });
            AddConstant(new VBAConstant { Name = "vbDataObject", Value = "13", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbDataObject_Description });
            AddConstant(new VBAConstant { Name = "vbDecimal", Value = "14", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbDecimal_Description });
            AddConstant(new VBAConstant { Name = "vbByte", Value = "17", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbByte_Description });
            // vbArray is added to an element type code rather than used alone. For example,
            // vbArray + vbString = 8192 + 8 = 8200 for an array of strings.
            AddConstant(new VBAConstant { Name = "vbArray", Value = "8192", Type = "VbVarType", Category = VBAConstantCategory.VarType, Description = Strings.Const_vbArray_Description });
        }

        /// <summary>
        /// The error group holds one entry, vbObjectError, stored as signed decimal text so that it
        /// reads as a negative Long.
        /// </summary>
        private void AddErrorConstants()
        {
            // In VBA, custom error numbers are commonly built by adding an offset to this base,
            // for example vbObjectError + 513.
            AddConstant(new VBAConstant { Name = "vbObjectError", Value = "-2147221504", Type = "Long", Category = VBAConstantCategory.Error, Description = Strings.Const_vbObjectError_Description });
        }

        /// <summary>
        /// vbTrue is -1 because VBA's True has every bit set in an integer, while vbFalse is 0.
        /// Both carry Type "Boolean" under the System category.
        /// </summary>
        private void AddSystemConstants()
        {
            AddConstant(new VBAConstant { Name = "vbTrue", Value = "-1", Type = "Boolean", Category = VBAConstantCategory.System, Description = Strings.Const_vbTrue_Description });
            AddConstant(new VBAConstant { Name = "vbFalse", Value = "0", Type = "Boolean", Category = VBAConstantCategory.System, Description = Strings.Const_vbFalse_Description });
        }

        private void AddDirectoryConstants()
        {
        }

        /// <summary>
        /// Adds the two calendar selectors, 0 and 1, under Type "VbCalendar".
        /// </summary>
        private void AddCalendarConstants()
        {
            AddConstant(new VBAConstant { Name = "vbCalGreg", Value = "0", Type = "VbCalendar", Category = VBAConstantCategory.Calendar, Description = Strings.Const_vbCalGreg_Description });
            AddConstant(new VBAConstant { Name = "vbCalHijri", Value = "1", Type = "VbCalendar", Category = VBAConstantCategory.Calendar, Description = Strings.Const_vbCalHijri_Description });
        }

        /// <summary>
        /// vbModal (1) is added before vbModeless (0). Since entries are keyed by name, this order
        /// does not affect lookups.
        /// </summary>
        private void AddFormConstants()
        {
            AddConstant(new VBAConstant { Name = "vbModal", Value = "1", Type = "VbAppWinStyle", Category = VBAConstantCategory.Form, Description = Strings.Const_vbModal_Description });
            AddConstant(new VBAConstant { Name = "vbModeless", Value = "0", Type = "VbAppWinStyle", Category = VBAConstantCategory.Form, Description = Strings.Const_vbModeless_Description });
        }

        /// <summary>
        /// Serves every Office host enum. It always sets Category to HostObjectModel and takes the
        /// enum type name and host from the caller, so Access, Excel, Word, PowerPoint, Outlook and
        /// the command bar entries all pass through here.
        /// </summary>
        private void AddHostConstant(string name, string value, string type, VBAHostApplication host, string description)
        {
            AddConstant(new VBAConstant
            {
                Name = name,
                Value = value,
                Type = type,
                Category = VBAConstantCategory.HostObjectModel,
                OriginHost = host,
                Description = description,
            });
        }

        /// <summary>
        /// Adds the Access enums. Each Type string groups its own constants, and values restart for
        /// each Type, so 0 appears as acTable, acNormal, acViewNormal, acWindowNormal, acPrevious,
        /// acSavePrompt and acDetail. Name is unique across the catalog, but Value is not.
        /// </summary>
        private void InitializeAccessConstants()
        {
            AddHostConstant("acTable", "0", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acTable_Description);
            AddHostConstant("acQuery", "1", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acQuery_Description);
            AddHostConstant("acForm", "2", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acForm_Description);
            AddHostConstant("acReport", "3", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acReport_Description);
            AddHostConstant("acMacro", "4", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acMacro_Description);
            AddHostConstant("acModule", "5", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acModule_Description);
            AddHostConstant("acServerView", "7", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acServerView_Description);
            AddHostConstant("acDiagram", "8", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acDiagram_Description);
            AddHostConstant("acStoredProcedure", "9", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acStoredProcedure_Description);
            AddHostConstant("acFunction", "10", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acFunction_Description);
            AddHostConstant("acDatabaseProperties", "11", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acDatabaseProperties_Description);
            AddHostConstant("acTableDataMacro", "12", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acTableDataMacro_Description);
            // acDefault at -1 is the only negative value in the AcObjectType list, and it sits
            // after the non-negative ones.
            AddHostConstant("acDefault", "-1", "AcObjectType", VBAHostApplication.Access, Strings.HostConst_acDefault_Description);
            AddHostConstant("acNormal", "0", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acNormal_Description);
            AddHostConstant("acDesign", "1", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acDesign_Description);
            AddHostConstant("acPreview", "2", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acPreview_Description);
            AddHostConstant("acFormDS", "3", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acFormDS_Description);
            AddHostConstant("acFormPivotTable", "4", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acFormPivotTable_Description);
            AddHostConstant("acFormPivotChart", "5", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acFormPivotChart_Description);
            AddHostConstant("acLayout", "6", "AcFormView", VBAHostApplication.Access, Strings.HostConst_acLayout_Description);
            // The AcView values run 0 to 6 under a different Type from AcFormView above. The
            // numbers overlap, so the name is the only key that tells the two apart.
            AddHostConstant("acViewNormal", "0", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewNormal_Description);
            AddHostConstant("acViewDesign", "1", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewDesign_Description);
            AddHostConstant("acViewPreview", "2", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewPreview_Description);
            AddHostConstant("acViewPivotTable", "3", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewPivotTable_Description);
            AddHostConstant("acViewPivotChart", "4", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewPivotChart_Description);
            AddHostConstant("acViewReport", "5", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewReport_Description);
            AddHostConstant("acViewLayout", "6", "AcView", VBAHostApplication.Access, Strings.HostConst_acViewLayout_Description);
            // Adds the window modes, which run 0 to 3 under Type "AcWindowMode".
            AddHostConstant("acWindowNormal", "0", "AcWindowMode", VBAHostApplication.Access, Strings.HostConst_acWindowNormal_Description);
            AddHostConstant("acHidden", "1", "AcWindowMode", VBAHostApplication.Access, Strings.HostConst_acHidden_Description);
            AddHostConstant("acIcon", "2", "AcWindowMode", VBAHostApplication.Access, Strings.HostConst_acIcon_Description);
            AddHostConstant("acDialog", "3", "AcWindowMode", VBAHostApplication.Access, Strings.HostConst_acDialog_Description);
            // Adds the record navigation values, which run 0 to 5 in a row under Type "AcRecord".
            AddHostConstant("acPrevious", "0", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acPrevious_Description);
            AddHostConstant("acNext", "1", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acNext_Description);
            AddHostConstant("acFirst", "2", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acFirst_Description);
            AddHostConstant("acLast", "3", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acLast_Description);
            AddHostConstant("acGoTo", "4", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acGoTo_Description);
            AddHostConstant("acNewRec", "5", "AcRecord", VBAHostApplication.Access, Strings.HostConst_acNewRec_Description);
            // Adds the close-and-save choices 0, 1 and 2 under Type "AcCloseSave".
            AddHostConstant("acSavePrompt", "0", "AcCloseSave", VBAHostApplication.Access, Strings.HostConst_acSavePrompt_Description);
            AddHostConstant("acSaveYes", "1", "AcCloseSave", VBAHostApplication.Access, Strings.HostConst_acSaveYes_Description);
            AddHostConstant("acSaveNo", "2", "AcCloseSave", VBAHostApplication.Access, Strings.HostConst_acSaveNo_Description);
            // Adds the report sections. After the page header and footer at 3 and 4, the group
            // level pairs continue from 5 to 8, header before footer for each level.
            AddHostConstant("acDetail", "0", "AcSection", VBAHostApplication.Access, Strings.HostConst_acDetail_Description);
            AddHostConstant("acHeader", "1", "AcSection", VBAHostApplication.Access, Strings.HostConst_acHeader_Description);
            AddHostConstant("acFooter", "2", "AcSection", VBAHostApplication.Access, Strings.HostConst_acFooter_Description);
            AddHostConstant("acPageHeader", "3", "AcSection", VBAHostApplication.Access, Strings.HostConst_acPageHeader_Description);
            AddHostConstant("acPageFooter", "4", "AcSection", VBAHostApplication.Access, Strings.HostConst_acPageFooter_Description);
            AddHostConstant("acGroupLevel1Header", "5", "AcSection", VBAHostApplication.Access, Strings.HostConst_acGroupLevel1Header_Description);
            AddHostConstant("acGroupLevel1Footer", "6", "AcSection", VBAHostApplication.Access, Strings.HostConst_acGroupLevel1Footer_Description);
            AddHostConstant("acGroupLevel2Header", "7", "AcSection", VBAHostApplication.Access, Strings.HostConst_acGroupLevel2Header_Description);
            AddHostConstant("acGroupLevel2Footer", "8", "AcSection", VBAHostApplication.Access, Strings.HostConst_acGroupLevel2Footer_Description);
        }

        /// <summary>
        /// Most Excel values here are negative, for example xlUp is -4162, and they are stored as
        /// signed decimal text. xlManual and xlCalculationManual both hold -4135 under different
        /// Type strings, and both are kept because keys are names.
        /// </summary>
        private void InitializeExcelConstants()
        {
            AddHostConstant("xlUp", "-4162", "XlDirection", VBAHostApplication.Excel, Strings.HostConst_xlUp_Description);
            AddHostConstant("xlDown", "-4121", "XlDirection", VBAHostApplication.Excel, Strings.HostConst_xlDown_Description);
            AddHostConstant("xlToLeft", "-4159", "XlDirection", VBAHostApplication.Excel, Strings.HostConst_xlToLeft_Description);
            AddHostConstant("xlToRight", "-4161", "XlDirection", VBAHostApplication.Excel, Strings.HostConst_xlToRight_Description);
            // The sort order values 1 and 2 sit beside the negative direction codes. The sign
            // therefore says nothing about which enum a value belongs to.
            AddHostConstant("xlAscending", "1", "XlSortOrder", VBAHostApplication.Excel, Strings.HostConst_xlAscending_Description);
            AddHostConstant("xlDescending", "2", "XlSortOrder", VBAHostApplication.Excel, Strings.HostConst_xlDescending_Description);
            AddHostConstant("xlManual", "-4135", "XlSortOrder", VBAHostApplication.Excel, Strings.HostConst_xlManual_Description);
            AddHostConstant("xlCalculationAutomatic", "-4105", "XlCalculation", VBAHostApplication.Excel, Strings.HostConst_xlCalculationAutomatic_Description);
            AddHostConstant("xlCalculationManual", "-4135", "XlCalculation", VBAHostApplication.Excel, Strings.HostConst_xlCalculationManual_Description);
            AddHostConstant("xlCalculationSemiautomatic", "2", "XlCalculation", VBAHostApplication.Excel, Strings.HostConst_xlCalculationSemiautomatic_Description);
            // Most paste types listed are negative, but xlPasteColumnWidths is positive at 8. Code
            // that reads Value must accept both signs within one Type.
            AddHostConstant("xlPasteAll", "-4104", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteAll_Description);
            AddHostConstant("xlPasteValues", "-4163", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteValues_Description);
            AddHostConstant("xlPasteFormulas", "-4123", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteFormulas_Description);
            AddHostConstant("xlPasteFormats", "-4122", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteFormats_Description);
            AddHostConstant("xlPasteColumnWidths", "8", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteColumnWidths_Description);
            AddHostConstant("xlPasteComments", "-4144", "XlPasteType", VBAHostApplication.Excel, Strings.HostConst_xlPasteComments_Description);
        }

        /// <summary>
        /// Adds the Word paragraph alignments. The values run 0 to 5 and then 7 to 9, with no entry
        /// at 6.
        /// </summary>
        private void InitializeWordConstants()
        {
            AddHostConstant("wdAlignParagraphLeft", "0", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphLeft_Description);
            AddHostConstant("wdAlignParagraphCenter", "1", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphCenter_Description);
            AddHostConstant("wdAlignParagraphRight", "2", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphRight_Description);
            AddHostConstant("wdAlignParagraphJustify", "3", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphJustify_Description);
            AddHostConstant("wdAlignParagraphDistribute", "4", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphDistribute_Description);
            AddHostConstant("wdAlignParagraphJustifyMed", "5", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphJustifyMed_Description);
            AddHostConstant("wdAlignParagraphJustifyHi", "7", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphJustifyHi_Description);
            AddHostConstant("wdAlignParagraphJustifyLow", "8", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphJustifyLow_Description);
            AddHostConstant("wdAlignParagraphThaiJustify", "9", "WdParagraphAlignment", VBAHostApplication.Word, Strings.HostConst_wdAlignParagraphThaiJustify_Description);
            // The save options use 0, -1 and -2. The negative values are ordinary members of the
            // enum.
            AddHostConstant("wdDoNotSaveChanges", "0", "WdSaveOptions", VBAHostApplication.Word, Strings.HostConst_wdDoNotSaveChanges_Description);
            AddHostConstant("wdSaveChanges", "-1", "WdSaveOptions", VBAHostApplication.Word, Strings.HostConst_wdSaveChanges_Description);
            AddHostConstant("wdPromptToSaveChanges", "-2", "WdSaveOptions", VBAHostApplication.Word, Strings.HostConst_wdPromptToSaveChanges_Description);
        }

        /// <summary>
        /// Adds the PowerPoint view types, which run from 1 to 12 in a row under Type "PpViewType".
        /// </summary>
        private void InitializePowerPointConstants()
        {
            AddHostConstant("ppViewSlide", "1", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewSlide_Description);
            AddHostConstant("ppViewSlideMaster", "2", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewSlideMaster_Description);
            AddHostConstant("ppViewNotesPage", "3", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewNotesPage_Description);
            AddHostConstant("ppViewHandoutMaster", "4", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewHandoutMaster_Description);
            AddHostConstant("ppViewNotesMaster", "5", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewNotesMaster_Description);
            AddHostConstant("ppViewOutline", "6", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewOutline_Description);
            AddHostConstant("ppViewSlideSorter", "7", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewSlideSorter_Description);
            AddHostConstant("ppViewTitleMaster", "8", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewTitleMaster_Description);
            AddHostConstant("ppViewNormal", "9", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewNormal_Description);
            AddHostConstant("ppViewPrintPreview", "10", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewPrintPreview_Description);
            AddHostConstant("ppViewThumbnails", "11", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewThumbnails_Description);
            AddHostConstant("ppViewMasterThumbnails", "12", "PpViewType", VBAHostApplication.PowerPoint, Strings.HostConst_ppViewMasterThumbnails_Description);
        }

        /// <summary>
        /// Adds the Outlook item types, which run from 0 to 7 in a row under Type "OlItemType".
        /// </summary>
        private void InitializeOutlookConstants()
        {
            AddHostConstant("olMailItem", "0", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olMailItem_Description);
            AddHostConstant("olAppointmentItem", "1", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olAppointmentItem_Description);
            AddHostConstant("olContactItem", "2", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olContactItem_Description);
            AddHostConstant("olTaskItem", "3", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olTaskItem_Description);
            AddHostConstant("olJournalItem", "4", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olJournalItem_Description);
            AddHostConstant("olNoteItem", "5", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olNoteItem_Description);
            AddHostConstant("olPostItem", "6", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olPostItem_Description);
            AddHostConstant("olDistributionListItem", "7", "OlItemType", VBAHostApplication.Outlook, Strings.HostConst_olDistributionListItem_Description);
        }

        /// <summary>
        /// Adds the DAO field data types. The values run 1 to 12 and then 15 to 23, with no entries
        /// at 13 or 14.
        /// </summary>
        private void InitializeDaoConstants()
        {
            // dbBoolean (1) and the other DAO names start with "db", so they do not share a key
            // with the similarly named VarType entries such as vbBoolean.
            AddDaoConstant("dbBoolean", "1", Strings.DaoConst_dbBoolean_Description);
            AddDaoConstant("dbByte", "2", Strings.DaoConst_dbByte_Description);
            AddDaoConstant("dbInteger", "3", Strings.DaoConst_dbInteger_Description);
            AddDaoConstant("dbLong", "4", Strings.DaoConst_dbLong_Description);
            AddDaoConstant("dbCurrency", "5", Strings.DaoConst_dbCurrency_Description);
            AddDaoConstant("dbSingle", "6", Strings.DaoConst_dbSingle_Description);
            AddDaoConstant("dbDouble", "7", Strings.DaoConst_dbDouble_Description);
            AddDaoConstant("dbDate", "8", Strings.DaoConst_dbDate_Description);
            AddDaoConstant("dbBinary", "9", Strings.DaoConst_dbBinary_Description);
            AddDaoConstant("dbText", "10", Strings.DaoConst_dbText_Description);
            AddDaoConstant("dbLongBinary", "11", Strings.DaoConst_dbLongBinary_Description);
            AddDaoConstant("dbMemo", "12", Strings.DaoConst_dbMemo_Description);
            AddDaoConstant("dbGUID", "15", Strings.DaoConst_dbGUID_Description);
            AddDaoConstant("dbBigInt", "16", Strings.DaoConst_dbBigInt_Description);
            AddDaoConstant("dbVarBinary", "17", Strings.DaoConst_dbVarBinary_Description);
            AddDaoConstant("dbChar", "18", Strings.DaoConst_dbChar_Description);
            AddDaoConstant("dbNumeric", "19", Strings.DaoConst_dbNumeric_Description);
            AddDaoConstant("dbDecimal", "20", Strings.DaoConst_dbDecimal_Description);
            AddDaoConstant("dbFloat", "21", Strings.DaoConst_dbFloat_Description);
            AddDaoConstant("dbTime", "22", Strings.DaoConst_dbTime_Description);
            AddDaoConstant("dbTimeStamp", "23", Strings.DaoConst_dbTimeStamp_Description);
        }

        /// <summary>
        /// Every DAO field type gets Type "DataTypeEnum", Category Database and OriginHost None.
        /// Only Name, Value and Description vary from call to call.
        /// </summary>
        private void AddDaoConstant(string name, string value, string description)
        {
            AddConstant(new VBAConstant
            {
                Name = name,
                Value = value,
                Type = "DataTypeEnum",
                Category = VBAConstantCategory.Database,
                OriginHost = VBAHostApplication.None,
                Description = description,
            });
        }

        /// <summary>
        /// Every entry in the catalog passes through here, stored under its Name. The indexer
        /// assignment replaces an existing entry with the same name, ignoring case, instead of
        /// throwing as Dictionary.Add would, so the last one added wins. A null Name makes the
        /// dictionary throw ArgumentNullException, which aborts construction and, through Lazy,
        /// every later read of Instance.
        /// </summary>
        private void AddConstant(VBAConstant constant)
        {
            _constants[constant.Name] = constant;
        }
    }
}
