using System.Collections.Generic;

namespace LanneVel.Core
{
    /// <summary>
    /// A lightweight snapshot of a symbol's metadata, decoupled from ANTLR parse trees.
    /// </summary>
    public class VBASymbolInfo
    {
        public string Name { get; set; } = string.Empty;
        public VBASymbolType SymbolType { get; set; }
        private string _dataType = string.Empty;
        private string _declaredDataType;
        /// <summary>Inferred type (e.g. "String", "Double"); empty if unknown.</summary>
        public string DataType
        {
            // Never null: the setter maps a null assignment to an empty string, so callers can
            // compare or format it without a null check.
            get => _dataType;
            // string.Intern dedupes the many repeated short type/module/project strings
            // (e.g. "Integer", the workspace module name).
            set => _dataType = Intern(value) ?? string.Empty;
        }
        /// <summary>Declared type before any default-value inference; may be null if unknown.</summary>
        public string DeclaredDataType
        {
            get => _declaredDataType;
            // Unlike DataType, null is kept here so "unknown" stays distinct from an empty
            // declared type.
            set => _declaredDataType = Intern(value);
        }
        public int Line { get; set; }
        public int Column { get; set; }
        /// <summary>Line number where this symbol's definition ends (e.g. "End Function"/"End Sub"); 0 if unknown.</summary>
        public int EndLine { get; set; }
        private string _scope = string.Empty;
        public string Scope
        {
            get => _scope;
            // Null becomes empty, so Scope is never null.
            set => _scope = Intern(value) ?? string.Empty;
        }
        public List<string> Modifiers { get; set; } = new List<string>();
        public string Documentation { get; set; }
        private string _moduleName = string.Empty;
        /// <summary>Module this symbol was defined in.</summary>
        public string ModuleName
        {
            get => _moduleName;
            // Null becomes empty, so ModuleName is never null.
            set => _moduleName = Intern(value) ?? string.Empty;
        }
        private string _projectName = string.Empty;
        /// <summary>VBA project name containing <see cref="ModuleName"/>.</summary>
        public string ProjectName
        {
            get => _projectName;
            // Null becomes empty, so ProjectName is never null.
            set => _projectName = Intern(value) ?? string.Empty;
        }
        /// <summary>Initial value / default expression (e.g. "False" for an optional parameter); empty if none.</summary>
        public string DefaultValue { get; set; } = string.Empty;
        /// <summary>Property sub-kind for property entries; empty for other kinds.</summary>
        public string PropertyKind { get; set; } = string.Empty;

        // string.Intern returns the canonical (possibly pre-existing) instance for a given
        // string value, so repeated short type/scope/name strings share one instance instead
        // of each holding its own copy of the same characters.
        private static string Intern(string value) => value == null ? null : string.Intern(value);

        /// <summary>
        /// Modifiers gets a new list so editing the copy's modifiers leaves the original untouched;
        /// a null Modifiers becomes an empty list. All other members are strings, ints or the enum
        /// and are assigned directly.
        /// </summary>
        public VBASymbolInfo Clone()
        {
            return new VBASymbolInfo
            {
                Name = Name,
                SymbolType = SymbolType,
                DataType = DataType,
                DeclaredDataType = DeclaredDataType,
                Line = Line,
                Column = Column,
                EndLine = EndLine,
                Scope = Scope,
                Modifiers = new List<string>(Modifiers ?? new List<string>()),
                Documentation = Documentation,
                ModuleName = ModuleName,
                ProjectName = ProjectName,
                DefaultValue = DefaultValue,
                PropertyKind = PropertyKind
            };
        }

        /// <summary>
        /// One-line form, e.g. a symbol "x" of type "Integer" at line 3, column 5 in scope "Main"
        /// prints as "&lt;SymbolType&gt;: x (Integer) at (3,5) - Scope: Main".
        /// </summary>
        public override string ToString() => $"{SymbolType}: {Name} ({DataType}) at ({Line},{Column}) - Scope: {Scope}";
    }
}
