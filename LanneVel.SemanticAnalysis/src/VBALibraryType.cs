using System;
using System.Collections.Generic;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A type library used as a qualifier, as in <c>VBA.Left</c> or <c>Excel.xlDown</c>. Members
    /// resolve against the catalogs of its <see cref="Host"/>.
    /// </summary>
    public sealed class VBALibraryType : VBAType
    {
        private static readonly Dictionary<string, VBALibraryType> Libraries =
            new Dictionary<string, VBALibraryType>(StringComparer.OrdinalIgnoreCase)
            {
                ["VBA"] = new VBALibraryType("VBA", VBAHostApplication.VBA),
                ["Access"] = new VBALibraryType("Access", VBAHostApplication.Access),
                ["Excel"] = new VBALibraryType("Excel", VBAHostApplication.Excel),
                ["Word"] = new VBALibraryType("Word", VBAHostApplication.Word),
                ["PowerPoint"] = new VBALibraryType("PowerPoint", VBAHostApplication.PowerPoint),
                ["Outlook"] = new VBALibraryType("Outlook", VBAHostApplication.Outlook),
            };

        private VBALibraryType(string name, VBAHostApplication host)
            : base(name, VBATypeKind.Library)
        {
            Host = host;
        }

        /// <summary>The host whose catalog entries the library exposes; VBA for the core library.</summary>
        public VBAHostApplication Host { get; }

        /// <summary>The library of that name (case-insensitive), or null when it is not known.</summary>
        public static VBALibraryType FromName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            return Libraries.TryGetValue(name, out VBALibraryType library) ? library : null;
        }
    }
}
