using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    // Represents a VBA project containing multiple modules
    public class VBAProject
    {
        /// <summary>
        /// Project name.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// All code modules in this project.
        /// </summary>
        public List<VBACodeModule> Modules { get; set; } = new List<VBACodeModule>();

        /// <summary>
        /// Project description.
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Whether this is an Add-in project.
        /// </summary>
        public bool IsAddin { get; set; }

        /// <summary>
        /// Last loaded date.
        /// </summary>
        public DateTime LastLoaded { get; set; }

        /// <summary>
        /// Get all symbols from all modules.
        /// </summary>
        public List<VBASymbolInfo> GetAllSymbols()
        {
            var symbols = new List<VBASymbolInfo>();
            // Modules is the lock object, so every writer must also lock the list itself for this
            // to hold.
            lock (Modules)
            {
                foreach (var module in Modules)
                {
                    symbols.AddRange(module.Symbols);
                }
            }
            return symbols;
        }

        /// <summary>
        /// Get module by name.
        /// </summary>
        public VBACodeModule? GetModule(string moduleName)
        {
            lock (Modules)
            {
                // Lookup by name ignores case; with duplicate names the first one added wins.
                return Modules.FirstOrDefault(m => m.Name.Equals(moduleName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Get modules by type.
        /// </summary>
        public List<VBACodeModule> GetModulesByType(VBAModuleType moduleType)
        {
            lock (Modules)
            {
                return Modules.Where(m => m.ModuleType == moduleType).ToList();
            }
        }

        /// <summary>
        /// Get total lines of code.
        /// </summary>
        public int TotalLinesOfCode
        {
            get
            {
                lock (Modules)
                {
                    return Modules.Sum(m => m.LineCount);
                }
            }
        }

        public override string ToString()
        {
            int modulesCount;
            lock (Modules)
            {
                modulesCount = Modules.Count;
            }
            // GetAllSymbols takes the lock again, so the counts come from two snapshots and can
            // differ under concurrent edits.
            return $"Project: {Name} ({modulesCount} modules, {GetAllSymbols().Count} symbols)";
        }
    }
}
