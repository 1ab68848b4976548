/*
 * Builds one in-memory catalog of VBA enumerations and their named constants per process, then
 * answers exact lookups and substring searches over it. The private constructor creates two
 * case-insensitive dictionaries and runs one Add method per enum group. Each group method builds a
 * VBAEnum with its member list and passes it to AddEnum. AddEnum is the only method that adds
 * entries: it files the enum under its name and each member under the member's own name. Enum
 * queries read _enums, and exact member lookups read the flat _membersByName index; no public
 * method writes to either dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneVel.Core.Properties;
namespace LanneVel.Core
{
    /// <summary>
    /// Callers reach the single instance through Instance. The constructor is private, so no second
    /// catalog can be created from outside the class.
    /// </summary>
    public class VBAEnumsCatalog
    {
        /// <summary>
        /// Lazy defers the build until Instance is first read. The Lazy constructor that takes only
        /// a factory uses the thread-safe execution-and-publication mode, so concurrent first
        /// readers run the private constructor once and all get the same object.
        /// </summary>
        private static readonly Lazy<VBAEnumsCatalog> _instance = new Lazy<VBAEnumsCatalog>(() => new VBAEnumsCatalog());
        /// <summary>
        /// Enums keyed by enum name, such as "VbMsgBoxStyle". Because of the comparer set in the
        /// constructor, "vbmsgboxstyle" finds the same entry.
        /// </summary>
        private readonly Dictionary<string, VBAEnum> _enums;
        /// <summary>
        /// Flat index from member name to member across every enum. GetEnumMember("vbYes") works
        /// without knowing that vbYes belongs to VbMsgBoxResult. Names are the keys because values
        /// repeat: vbOKOnly, vbDefaultButton1 and vbApplicationModal all hold 0.
        /// </summary>
        private readonly Dictionary<string, VBAEnumMember> _membersByName;

        /// <summary>
        /// The first access triggers the whole build, including every resource string read. Later
        /// accesses return the cached object.
        /// </summary>
        public static VBAEnumsCatalog Instance => _instance.Value;

        private VBAEnumsCatalog()
        {
            // OrdinalIgnoreCase compares characters while ignoring case, without culture rules.
            // Both indexes therefore treat names the way VBA treats identifiers, regardless of
            // letter case.
            _enums = new Dictionary<string, VBAEnum>(StringComparer.OrdinalIgnoreCase);
            _membersByName = new Dictionary<string, VBAEnumMember>(StringComparer.OrdinalIgnoreCase);

            // Both dictionaries must exist before this call, because every group method ends in
            // AddEnum, which writes into them.
            InitializeEnums();
        }

        /// <summary>
        /// Gets all enums
        /// </summary>
        public IReadOnlyCollection<VBAEnum> GetAllEnums()
        {
            // ToList copies the values into a new list, so callers cannot add or remove catalog
            // entries through it. The VBAEnum objects inside are the same instances the catalog
            // holds. The list keeps the dictionary's enumeration order; nothing sorts it.
            return _enums.Values.ToList();
        }

        /// <summary>
        /// Gets an enum by name
        /// </summary>
        public VBAEnum GetEnum(string name)
        {
            // Returns null rather than throwing for an unknown name; a null name throws
            // ArgumentNullException from the dictionary. Case is ignored, so "vbdayofweek" returns
            // VbDayOfWeek.
            return _enums.TryGetValue(name, out var enumType) ? enumType : null;
        }

        /// <summary>
        /// Gets enums by category
        /// </summary>
        public IReadOnlyCollection<VBAEnum> GetEnumsByCategory(VBAEnumCategory category)
        {
            // Linear filter over all enums that returns an empty list, not null, when no enum has
            // the category. For example, Miscellaneous yields both VbIMEStatus and
            // FormShowConstants.
            return _enums.Values.Where(e => e.Category == category).ToList();
        }

        /// <summary>
        /// Checks if enum exists
        /// </summary>
        public bool ContainsEnum(string name)
        {
            // Uses the same case-insensitive key rule as GetEnum, and a null name throws the same
            // way.
            return _enums.ContainsKey(name);
        }

        /// <summary>
        /// Searches enums by partial name
        /// </summary>
        public IReadOnlyCollection<VBAEnum> SearchEnums(string partialName)
        {
            // Matches any enum whose name contains partialName, ignoring case; "date" matches
            // VbDateTimeFormat. An empty partialName matches every enum because IndexOf returns 0
            // for an empty value. A null partialName throws ArgumentNullException inside the
            // filter.
            return _enums.Values
                .Where(e => e.Name.IndexOf(partialName, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
        }

        /// <summary>
        /// Gets an enum member by name
        /// </summary>
        public VBAEnumMember GetEnumMember(string name)
        {
            // Exact name lookup through the flat index, ignoring case. Unknown names give null,
            // and a null name throws.
            return _membersByName.TryGetValue(name, out var member) ? member : null;
        }

        /// <summary>
        /// Searches enum members by partial name
        /// </summary>
        public IReadOnlyCollection<VBAEnumMember> SearchEnumMembers(string partialName)
        {
            // Unlike GetEnumMember, this walks each enum's own Members list rather than the flat
            // index. Results come grouped by enum, in _enums enumeration order and then each
            // member list's order.
            var results = new List<VBAEnumMember>();

            // Every enum is scanned on every call; nothing is cached between searches.
            foreach (var enumType in _enums.Values)
            {
                // The match is a case-insensitive substring anywhere in the name. "ime" returns
                // all nine VbIMEStatus members and also vbLongTime and vbShortTime, since "Time"
                // contains it.
                results.AddRange(enumType.Members
                    .Where(m => m.Name.IndexOf(partialName, StringComparison.OrdinalIgnoreCase) >= 0));
            }

            // Always a fresh list, empty when nothing matches.
            return results;
        }

        /// <summary>
        /// Each Description is read from the Strings resources once, during this build, and stored
        /// as text on the object. Call order matters only when two groups register the same enum or
        /// member name: AddEnum overwrites by key, so the later call wins.
        /// </summary>
        private void InitializeEnums()
        {
            AddMsgBoxEnums();
            AddComparisonEnums();
            AddDateTimeEnums();
            AddFileSystemEnums();
            AddApplicationEnums();
            AddVarTypeEnums();
            AddColorEnums();
            AddMiscellaneousEnums();
            AddFormShowConstantsEnums();
        }

        /// <summary>
        /// In VbMsgBoxStyle the values form groups that callers add together: buttons 0–5, icons
        /// 16–64, default button 0/256/512/768, modality 0/4096, and single flags from 16384 up.
        /// For example, vbYesNo + vbQuestion + vbDefaultButton2 = 4 + 32 + 256 = 292. The icons are
        /// not independent bits: vbExclamation 48 equals vbCritical 16 plus vbQuestion 32.
        /// </summary>
        private void AddMsgBoxEnums()
        {
            // VbMsgBoxStyle
            var msgBoxStyle = new VBAEnum
            {
                Name = "VbMsgBoxStyle",
                Description = Strings.Enum_VbMsgBoxStyle_Description,
                Category = VBAEnumCategory.MessageBox,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbOKOnly", Value = 0L, Description = Strings.EnumMember_VbMsgBoxStyle_vbOKOnly_Description },
                    new VBAEnumMember { Name = "vbOKCancel", Value = 1L, Description = Strings.EnumMember_VbMsgBoxStyle_vbOKCancel_Description },
                    new VBAEnumMember { Name = "vbAbortRetryIgnore", Value = 2L, Description = Strings.EnumMember_VbMsgBoxStyle_vbAbortRetryIgnore_Description },
                    new VBAEnumMember { Name = "vbYesNoCancel", Value = 3L, Description = Strings.EnumMember_VbMsgBoxStyle_vbYesNoCancel_Description },
                    new VBAEnumMember { Name = "vbYesNo", Value = 4L, Description = Strings.EnumMember_VbMsgBoxStyle_vbYesNo_Description },
                    new VBAEnumMember { Name = "vbRetryCancel", Value = 5L, Description = Strings.EnumMember_VbMsgBoxStyle_vbRetryCancel_Description },
                    new VBAEnumMember { Name = "vbCritical", Value = 16L, Description = Strings.EnumMember_VbMsgBoxStyle_vbCritical_Description },
                    new VBAEnumMember { Name = "vbQuestion", Value = 32L, Description = Strings.EnumMember_VbMsgBoxStyle_vbQuestion_Description },
                    new VBAEnumMember { Name = "vbExclamation", Value = 48L, Description = Strings.EnumMember_VbMsgBoxStyle_vbExclamation_Description },
                    new VBAEnumMember { Name = "vbInformation", Value = 64L, Description = Strings.EnumMember_VbMsgBoxStyle_vbInformation_Description },
                    new VBAEnumMember { Name = "vbDefaultButton1", Value = 0L, Description = Strings.EnumMember_VbMsgBoxStyle_vbDefaultButton1_Description },
                    new VBAEnumMember { Name = "vbDefaultButton2", Value = 256L, Description = Strings.EnumMember_VbMsgBoxStyle_vbDefaultButton2_Description },
                    new VBAEnumMember { Name = "vbDefaultButton3", Value = 512L, Description = Strings.EnumMember_VbMsgBoxStyle_vbDefaultButton3_Description },
                    new VBAEnumMember { Name = "vbDefaultButton4", Value = 768L, Description = Strings.EnumMember_VbMsgBoxStyle_vbDefaultButton4_Description },
                    new VBAEnumMember { Name = "vbApplicationModal", Value = 0L, Description = Strings.EnumMember_VbMsgBoxStyle_vbApplicationModal_Description },
                    new VBAEnumMember { Name = "vbSystemModal", Value = 4096L, Description = Strings.EnumMember_VbMsgBoxStyle_vbSystemModal_Description },
                    new VBAEnumMember { Name = "vbMsgBoxHelpButton", Value = 16384L, Description = Strings.EnumMember_VbMsgBoxStyle_vbMsgBoxHelpButton_Description },
                    new VBAEnumMember { Name = "vbMsgBoxSetForeground", Value = 65536L, Description = Strings.EnumMember_VbMsgBoxStyle_vbMsgBoxSetForeground_Description },
                    new VBAEnumMember { Name = "vbMsgBoxRight", Value = 524288L, Description = Strings.EnumMember_VbMsgBoxStyle_vbMsgBoxRight_Description },
                    new VBAEnumMember { Name = "vbMsgBoxRtlReading", Value = 1048576L, Description = Strings.EnumMember_VbMsgBoxStyle_vbMsgBoxRtlReading_Description }
                }
            };
            // Registers the style enum under its name and puts each of its twenty members in the
            // flat index.
            AddEnum(msgBoxStyle);

            // VbMsgBoxResult
            var msgBoxResult = new VBAEnum
            {
                Name = "VbMsgBoxResult",
                Description = Strings.Enum_VbMsgBoxResult_Description,
                Category = VBAEnumCategory.MessageBox,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbOK", Value = 1L, Description = Strings.EnumMember_VbMsgBoxResult_vbOK_Description },
                    new VBAEnumMember { Name = "vbCancel", Value = 2L, Description = Strings.EnumMember_VbMsgBoxResult_vbCancel_Description },
                    new VBAEnumMember { Name = "vbAbort", Value = 3L, Description = Strings.EnumMember_VbMsgBoxResult_vbAbort_Description },
                    new VBAEnumMember { Name = "vbRetry", Value = 4L, Description = Strings.EnumMember_VbMsgBoxResult_vbRetry_Description },
                    new VBAEnumMember { Name = "vbIgnore", Value = 5L, Description = Strings.EnumMember_VbMsgBoxResult_vbIgnore_Description },
                    new VBAEnumMember { Name = "vbYes", Value = 6L, Description = Strings.EnumMember_VbMsgBoxResult_vbYes_Description },
                    new VBAEnumMember { Name = "vbNo", Value = 7L, Description = Strings.EnumMember_VbMsgBoxResult_vbNo_Description }
                }
            };
            // VbMsgBoxResult values run from 1 to 7, so a value of 0 matches none of its members.
            AddEnum(msgBoxResult);
        }

        /// <summary>
        /// Builds the two string-handling enums, both in the String category.
        /// </summary>
        private void AddComparisonEnums()
        {
            // VbCompareMethod values 0 to 2 are alternatives, not flags.
            var compareMethod = new VBAEnum
            {
                Name = "VbCompareMethod",
                Description = Strings.Enum_VbCompareMethod_Description,
                Category = VBAEnumCategory.String,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbBinaryCompare", Value = 0L, Description = Strings.EnumMember_VbCompareMethod_vbBinaryCompare_Description },
                    new VBAEnumMember { Name = "vbTextCompare", Value = 1L, Description = Strings.EnumMember_VbCompareMethod_vbTextCompare_Description },
                    new VBAEnumMember { Name = "vbDatabaseCompare", Value = 2L, Description = Strings.EnumMember_VbCompareMethod_vbDatabaseCompare_Description }
                }
            };
            AddEnum(compareMethod);

            // VbStrConv mixes alternatives and flags. vbUpperCase 1, vbLowerCase 2 and
            // vbProperCase 3 exclude each other; 3 equals 1 plus 2, so it cannot be read as two
            // bits. vbWide 4 through vbFromUnicode 128 are single bits.
            var strConv = new VBAEnum
            {
                Name = "VbStrConv",
                Description = Strings.Enum_VbStrConv_Description,
                Category = VBAEnumCategory.String,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbUpperCase", Value = 1L, Description = Strings.EnumMember_VbStrConv_vbUpperCase_Description },
                    new VBAEnumMember { Name = "vbLowerCase", Value = 2L, Description = Strings.EnumMember_VbStrConv_vbLowerCase_Description },
                    new VBAEnumMember { Name = "vbProperCase", Value = 3L, Description = Strings.EnumMember_VbStrConv_vbProperCase_Description },
                    new VBAEnumMember { Name = "vbWide", Value = 4L, Description = Strings.EnumMember_VbStrConv_vbWide_Description },
                    new VBAEnumMember { Name = "vbNarrow", Value = 8L, Description = Strings.EnumMember_VbStrConv_vbNarrow_Description },
                    new VBAEnumMember { Name = "vbKatakana", Value = 16L, Description = Strings.EnumMember_VbStrConv_vbKatakana_Description },
                    new VBAEnumMember { Name = "vbHiragana", Value = 32L, Description = Strings.EnumMember_VbStrConv_vbHiragana_Description },
                    new VBAEnumMember { Name = "vbUnicode", Value = 64L, Description = Strings.EnumMember_VbStrConv_vbUnicode_Description },
                    new VBAEnumMember { Name = "vbFromUnicode", Value = 128L, Description = Strings.EnumMember_VbStrConv_vbFromUnicode_Description }
                }
            };
            // After this call, GetEnumsByCategory(String) returns both VbCompareMethod and
            // VbStrConv.
            AddEnum(strConv);
        }

        /// <summary>
        /// Builds the four date and time enums, all in the DateTime category.
        /// </summary>
        private void AddDateTimeEnums()
        {
            // Numbers vbSunday as 1 through vbSaturday as 7, with 0 kept for vbUseSystemDayOfWeek.
            var dayOfWeek = new VBAEnum
            {
                Name = "VbDayOfWeek",
                Description = Strings.Enum_VbDayOfWeek_Description,
                Category = VBAEnumCategory.DateTime,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbUseSystemDayOfWeek", Value = 0L, Description = Strings.EnumMember_VbDayOfWeek_vbUseSystemDayOfWeek_Description },
                    new VBAEnumMember { Name = "vbSunday", Value = 1L, Description = Strings.EnumMember_VbDayOfWeek_vbSunday_Description },
                    new VBAEnumMember { Name = "vbMonday", Value = 2L, Description = Strings.EnumMember_VbDayOfWeek_vbMonday_Description },
                    new VBAEnumMember { Name = "vbTuesday", Value = 3L, Description = Strings.EnumMember_VbDayOfWeek_vbTuesday_Description },
                    new VBAEnumMember { Name = "vbWednesday", Value = 4L, Description = Strings.EnumMember_VbDayOfWeek_vbWednesday_Description },
                    new VBAEnumMember { Name = "vbThursday", Value = 5L, Description = Strings.EnumMember_VbDayOfWeek_vbThursday_Description },
                    new VBAEnumMember { Name = "vbFriday", Value = 6L, Description = Strings.EnumMember_VbDayOfWeek_vbFriday_Description },
                    new VBAEnumMember { Name = "vbSaturday", Value = 7L, Description = Strings.EnumMember_VbDayOfWeek_vbSaturday_Description }
                }
            };
            AddEnum(dayOfWeek);

            // Here too 0 is the system-setting member, and 1 to 3 each name a specific rule.
            var firstWeekOfYear = new VBAEnum
            {
                Name = "VbFirstWeekOfYear",
                Description = Strings.Enum_VbFirstWeekOfYear_Description,
                Category = VBAEnumCategory.DateTime,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbUseSystem", Value = 0L, Description = Strings.EnumMember_VbFirstWeekOfYear_vbUseSystem_Description },
                    new VBAEnumMember { Name = "vbFirstJan1", Value = 1L, Description = Strings.EnumMember_VbFirstWeekOfYear_vbFirstJan1_Description },
                    new VBAEnumMember { Name = "vbFirstFourDays", Value = 2L, Description = Strings.EnumMember_VbFirstWeekOfYear_vbFirstFourDays_Description },
                    new VBAEnumMember { Name = "vbFirstFullWeek", Value = 3L, Description = Strings.EnumMember_VbFirstWeekOfYear_vbFirstFullWeek_Description }
                }
            };
            AddEnum(firstWeekOfYear);

            // Values 0 to 4 are consecutive alternatives, not flags.
            var dateTimeFormat = new VBAEnum
            {
                Name = "VbDateTimeFormat",
                Description = Strings.Enum_VbDateTimeFormat_Description,
                Category = VBAEnumCategory.DateTime,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbGeneralDate", Value = 0L, Description = Strings.EnumMember_VbDateTimeFormat_vbGeneralDate_Description },
                    new VBAEnumMember { Name = "vbLongDate", Value = 1L, Description = Strings.EnumMember_VbDateTimeFormat_vbLongDate_Description },
                    new VBAEnumMember { Name = "vbShortDate", Value = 2L, Description = Strings.EnumMember_VbDateTimeFormat_vbShortDate_Description },
                    new VBAEnumMember { Name = "vbLongTime", Value = 3L, Description = Strings.EnumMember_VbDateTimeFormat_vbLongTime_Description },
                    new VBAEnumMember { Name = "vbShortTime", Value = 4L, Description = Strings.EnumMember_VbDateTimeFormat_vbShortTime_Description }
                }
            };
            AddEnum(dateTimeFormat);

            // Only two members, 0 and 1.
            var calendar = new VBAEnum
            {
                Name = "VbCalendar",
                Description = Strings.Enum_VbCalendar_Description,
                Category = VBAEnumCategory.DateTime,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbCalGreg", Value = 0L, Description = Strings.EnumMember_VbCalendar_vbCalGreg_Description },
                    new VBAEnumMember { Name = "vbCalHijri", Value = 1L, Description = Strings.EnumMember_VbCalendar_vbCalHijri_Description }
                }
            };
            AddEnum(calendar);
        }

        /// <summary>
        /// Builds the two file enums in the FileSystem category.
        /// </summary>
        private void AddFileSystemEnums()
        {
            // Attribute values are single bits from 1 to 64, with vbNormal as 0, so they combine
            // by addition: vbReadOnly + vbHidden = 1 + 2 = 3.
            var fileAttribute = new VBAEnum
            {
                Name = "VbFileAttribute",
                Description = Strings.Enum_VbFileAttribute_Description,
                Category = VBAEnumCategory.FileSystem,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbNormal", Value = 0L, Description = Strings.EnumMember_VbFileAttribute_vbNormal_Description },
                    new VBAEnumMember { Name = "vbReadOnly", Value = 1L, Description = Strings.EnumMember_VbFileAttribute_vbReadOnly_Description },
                    new VBAEnumMember { Name = "vbHidden", Value = 2L, Description = Strings.EnumMember_VbFileAttribute_vbHidden_Description },
                    new VBAEnumMember { Name = "vbSystem", Value = 4L, Description = Strings.EnumMember_VbFileAttribute_vbSystem_Description },
                    new VBAEnumMember { Name = "vbVolume", Value = 8L, Description = Strings.EnumMember_VbFileAttribute_vbVolume_Description },
                    new VBAEnumMember { Name = "vbDirectory", Value = 16L, Description = Strings.EnumMember_VbFileAttribute_vbDirectory_Description },
                    new VBAEnumMember { Name = "vbArchive", Value = 32L, Description = Strings.EnumMember_VbFileAttribute_vbArchive_Description },
                    new VBAEnumMember { Name = "vbAlias", Value = 64L, Description = Strings.EnumMember_VbFileAttribute_vbAlias_Description }
                }
            };
            AddEnum(fileAttribute);

            // IO mode values are powers of two but skip 16: they run 1, 2, 4, 8, 32.
            var ioMode = new VBAEnum
            {
                Name = "VbIOMode",
                Description = Strings.Enum_VbIOMode_Description,
                Category = VBAEnumCategory.FileSystem,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbForInput", Value = 1L, Description = Strings.EnumMember_VbIOMode_vbForInput_Description },
                    new VBAEnumMember { Name = "vbForOutput", Value = 2L, Description = Strings.EnumMember_VbIOMode_vbForOutput_Description },
                    new VBAEnumMember { Name = "vbForRandom", Value = 4L, Description = Strings.EnumMember_VbIOMode_vbForRandom_Description },
                    new VBAEnumMember { Name = "vbForAppend", Value = 8L, Description = Strings.EnumMember_VbIOMode_vbForAppend_Description },
                    new VBAEnumMember { Name = "vbForBinary", Value = 32L, Description = Strings.EnumMember_VbIOMode_vbForBinary_Description }
                }
            };
            AddEnum(ioMode);
        }

        /// <summary>
        /// Builds the window-style, tri-state and query-close enums, all in the Application
        /// category.
        /// </summary>
        private void AddApplicationEnums()
        {
            // Values are not contiguous: 5 is skipped, so the largest is vbMinimizedNoFocus at 6.
            var appWinStyle = new VBAEnum
            {
                Name = "VbAppWinStyle",
                Description = Strings.Enum_VbAppWinStyle_Description,
                Category = VBAEnumCategory.Application,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbHide", Value = 0L, Description = Strings.EnumMember_VbAppWinStyle_vbHide_Description },
                    new VBAEnumMember { Name = "vbNormalFocus", Value = 1L, Description = Strings.EnumMember_VbAppWinStyle_vbNormalFocus_Description },
                    new VBAEnumMember { Name = "vbMinimizedFocus", Value = 2L, Description = Strings.EnumMember_VbAppWinStyle_vbMinimizedFocus_Description },
                    new VBAEnumMember { Name = "vbMaximizedFocus", Value = 3L, Description = Strings.EnumMember_VbAppWinStyle_vbMaximizedFocus_Description },
                    new VBAEnumMember { Name = "vbNormalNoFocus", Value = 4L, Description = Strings.EnumMember_VbAppWinStyle_vbNormalNoFocus_Description },
                    new VBAEnumMember { Name = "vbMinimizedNoFocus", Value = 6L, Description = Strings.EnumMember_VbAppWinStyle_vbMinimizedNoFocus_Description }
                }
            };
            AddEnum(appWinStyle);

            // The only negative values in the catalog are here: vbUseDefault -2 and vbTrue -1,
            // beside vbFalse 0. Value is stored as long, so both keep their sign.
            var triState = new VBAEnum
            {
                Name = "VbTriState",
                Description = Strings.Enum_VbTriState_Description,
                Category = VBAEnumCategory.Application,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbUseDefault", Value = -2L, Description = Strings.EnumMember_VbTriState_vbUseDefault_Description },
                    new VBAEnumMember { Name = "vbTrue", Value = -1L, Description = Strings.EnumMember_VbTriState_vbTrue_Description },
                    new VBAEnumMember { Name = "vbFalse", Value = 0L, Description = Strings.EnumMember_VbTriState_vbFalse_Description }
                }
            };
            AddEnum(triState);

            // Five consecutive values, 0 to 4.
            var queryClose = new VBAEnum
            {
                Name = "VbQueryClose",
                Description = Strings.Enum_VbQueryClose_Description,
                Category = VBAEnumCategory.Application,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbFormControlMenu", Value = 0L, Description = Strings.EnumMember_VbQueryClose_vbFormControlMenu_Description },
                    new VBAEnumMember { Name = "vbFormCode", Value = 1L, Description = Strings.EnumMember_VbQueryClose_vbFormCode_Description },
                    new VBAEnumMember { Name = "vbAppWindows", Value = 2L, Description = Strings.EnumMember_VbQueryClose_vbAppWindows_Description },
                    new VBAEnumMember { Name = "vbAppTaskManager", Value = 3L, Description = Strings.EnumMember_VbQueryClose_vbAppTaskManager_Description },
                    new VBAEnumMember { Name = "vbFormMDIForm", Value = 4L, Description = Strings.EnumMember_VbQueryClose_vbFormMDIForm_Description }
                }
            };
            AddEnum(queryClose);
        }

        /// <summary>
        /// Builds VbVarType, the only enum placed in the VarType category.
        /// </summary>
        private void AddVarTypeEnums()
        {
            // Values run 0 to 14, jump to 17 for vbByte, and vbArray is 8192. VBA adds vbArray to
            // an element type, so an array of strings reports 8192 + 8 = 8200, which matches no
            // single member here.
            var varType = new VBAEnum
            {
                Name = "VbVarType",
                Description = Strings.Enum_VbVarType_Description,
                Category = VBAEnumCategory.VarType,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbEmpty", Value = 0L, Description = Strings.EnumMember_VbVarType_vbEmpty_Description },
                    new VBAEnumMember { Name = "vbNull", Value = 1L, Description = Strings.EnumMember_VbVarType_vbNull_Description },
                    new VBAEnumMember { Name = "vbInteger", Value = 2L, Description = Strings.EnumMember_VbVarType_vbInteger_Description },
                    new VBAEnumMember { Name = "vbLong", Value = 3L, Description = Strings.EnumMember_VbVarType_vbLong_Description },
                    new VBAEnumMember { Name = "vbSingle", Value = 4L, Description = Strings.EnumMember_VbVarType_vbSingle_Description },
                    new VBAEnumMember { Name = "vbDouble", Value = 5L, Description = Strings.EnumMember_VbVarType_vbDouble_Description },
                    new VBAEnumMember { Name = "vbCurrency", Value = 6L, Description = Strings.EnumMember_VbVarType_vbCurrency_Description },
                    new VBAEnumMember { Name = "vbDate", Value = 7L, Description = Strings.EnumMember_VbVarType_vbDate_Description },
                    new VBAEnumMember { Name = "vbString", Value = 8L, Description = Strings.EnumMember_VbVarType_vbString_Description },
                    new VBAEnumMember { Name = "vbObject", Value = 9L, Description = Strings.EnumMember_VbVarType_vbObject_Description },
                    new VBAEnumMember { Name = "vbError", Value = 10L, Description = Strings.EnumMember_VbVarType_vbError_Description },
                    new VBAEnumMember { Name = "vbBoolean", Value = 11L, Description = Strings.EnumMember_VbVarType_vbBoolean_Description },
                    new VBAEnumMember { Name = "vbVariant", Value = 12L, Description = Strings.EnumMember_VbVarType_vbVariant_Description },
                    new VBAEnumMember { Name = "vbDataObject", Value = 13L, Description = Strings.EnumMember_VbVarType_vbDataObject_Description },
                    new VBAEnumMember { Name = "vbDecimal", Value = 14L, Description = Strings.EnumMember_VbVarType_vbDecimal_Description },
                    new VBAEnumMember { Name = "vbByte", Value = 17L, Description = Strings.EnumMember_VbVarType_vbByte_Description },
                    new VBAEnumMember { Name = "vbArray", Value = 8192L, Description = Strings.EnumMember_VbVarType_vbArray_Description }
                }
            };
            AddEnum(varType);
        }

        /// <summary>
        /// Builds the single color enum in the Color category.
        /// </summary>
        private void AddColorEnums()
        {
            // Each value packs red in the low byte, green in the next byte and blue in the third.
            // vbRed 255 is 0x0000FF, vbBlue 16711680 is 0xFF0000, and vbYellow 65535 is red 255
            // plus green 65280. vbWhite 16777215 sets all three bytes.
            var color = new VBAEnum
            {
                Name = "VbColor",
                Description = Strings.Enum_VbColor_Description,
                Category = VBAEnumCategory.Color,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbBlack", Value = 0L, Description = Strings.EnumMember_VbColor_vbBlack_Description },
                    new VBAEnumMember { Name = "vbRed", Value = 255L, Description = Strings.EnumMember_VbColor_vbRed_Description },
                    new VBAEnumMember { Name = "vbGreen", Value = 65280L, Description = Strings.EnumMember_VbColor_vbGreen_Description },
                    new VBAEnumMember { Name = "vbYellow", Value = 65535L, Description = Strings.EnumMember_VbColor_vbYellow_Description },
                    new VBAEnumMember { Name = "vbBlue", Value = 16711680L, Description = Strings.EnumMember_VbColor_vbBlue_Description },
                    new VBAEnumMember { Name = "vbMagenta", Value = 16711935L, Description = Strings.EnumMember_VbColor_vbMagenta_Description },
                    new VBAEnumMember { Name = "vbCyan", Value = 16776960L, Description = Strings.EnumMember_VbColor_vbCyan_Description },
                    new VBAEnumMember { Name = "vbWhite", Value = 16777215L, Description = Strings.EnumMember_VbColor_vbWhite_Description }
                }
            };
            AddEnum(color);
        }

        /// <summary>
        /// Builds the input method status enum in the Miscellaneous category.
        /// </summary>
        private void AddMiscellaneousEnums()
        {
            // Nine consecutive values, 0 to 8. Each member is indexed under its name exactly as
            // spelled in this list, and exact lookups must use that spelling (case aside).
            var imeStatus = new VBAEnum
            {
                Name = "VbIMEStatus",
                Description = Strings.Enum_VbIMEStatus_Description,
                Category = VBAEnumCategory.Miscellaneous,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbIMENoOp", Value = 0L, Description = Strings.EnumMember_VbIMEStatus_vbIMENoOp_Description },
                    new VBAEnumMember { Name = "vbIMEOn", Value = 1L, Description = Strings.EnumMember_VbIMEStatus_vbIMEOn_Description },
                    new VBAEnumMember { Name = "vbIMEOff", Value = 2L, Description = Strings.EnumMember_VbIMEStatus_vbIMEOff_Description },
                    new VBAEnumMember { Name = "vbIMEDisable", Value = 3L, Description = Strings.EnumMember_VbIMEStatus_vbIMEDisable_Description },
                    new VBAEnumMember { Name = "vbIMEHiragana", Value = 4L, Description = Strings.EnumMember_VbIMEStatus_vbIMEHiragana_Description },
                    new VBAEnumMember { Name = "vbIMEKatakanHalf", Value = 5L, Description = Strings.EnumMember_VbIMEStatus_vbIMEKatakanHalf_Description },
                    new VBAEnumMember { Name = "vbIMEKatakanaFull", Value = 6L, Description = Strings.EnumMember_VbIMEStatus_vbIMEKatakanaFull_Description },
                    new VBAEnumMember { Name = "vbIMEAlphaDbl", Value = 7L, Description = Strings.EnumMember_VbIMEStatus_vbIMEAlphaDbl_Description },
                    new VBAEnumMember { Name = "vbIMEAlphaSng", Value = 8L, Description = Strings.EnumMember_VbIMEStatus_vbIMEAlphaSng_Description }
                }
            };
            AddEnum(imeStatus);
        }

        /// <summary>
        /// Builds FormShowConstants, which shares the Miscellaneous category with VbIMEStatus.
        /// </summary>
        private void AddFormShowConstantsEnums()
        {
            // This name lacks the "Vb" prefix, so SearchEnums("vb") does not return it.
            // SearchEnumMembers("vb") still finds vbModeless and vbModal.
            var formShowConstants = new VBAEnum
            {
                Name = "FormShowConstants",
                Description = Strings.Enum_FormShowConstants_Description,
                Category = VBAEnumCategory.Miscellaneous,
                Members = new List<VBAEnumMember>
                {
                    new VBAEnumMember { Name = "vbModeless", Value = 0L, Description = Strings.EnumMember_FormShowConstants_vbModeless_Description },
                    new VBAEnumMember { Name = "vbModal", Value = 1L, Description = Strings.EnumMember_FormShowConstants_vbModal_Description }
                }
            };
            AddEnum(formShowConstants);
        }

        /// <summary>
        /// The only method that adds entries: the enum goes into _enums and each member into
        /// _membersByName. Members must be non-null, and every member name must be non-null,
        /// because the dictionary indexer throws on a null key.
        /// </summary>
        private void AddEnum(VBAEnum enumType)
        {
            // Uses indexer assignment rather than Add, so a repeated enum name replaces the
            // earlier entry instead of throwing.
            _enums[enumType.Name] = enumType;

            // The member objects are shared by reference between the enum's Members list and the
            // flat index, so both routes return the same instance.
            foreach (var member in enumType.Members)
            {
                // Follows the same overwrite rule. If two enums held a member with the same name,
                // GetEnumMember would return the one registered last, while SearchEnumMembers
                // would still list both.
                _membersByName[member.Name] = member;
            }
        }
    }
}
