using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Represents the full semantic graph for an analysis run.
    /// </summary>
    public sealed class VBASemanticWorkspace
    {
        /// <summary>
        /// Creates a new semantic workspace instance.
        /// </summary>
        public VBASemanticWorkspace()
        {
            // The workspace owns its own global scope, apart from the one each analyzer run builds
            // internally.
            GlobalScope = new VBAGlobalScope();
            // Project names are looked up ignoring case, the same way the analyzer caches them.
            Projects = new Dictionary<string, VBAProjectSemanticModel>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the global scope for the workspace.
        /// </summary>
        public VBAGlobalScope GlobalScope { get; }

        /// <summary>
        /// Gets the project models contained in the workspace.
        /// </summary>
        public Dictionary<string, VBAProjectSemanticModel> Projects { get; }

        /// <summary>
        /// Returns every diagnostic in the workspace.
        /// </summary>
        public IEnumerable<VBADiagnostic> AllDiagnostics => Projects.Values.SelectMany(p => p.AllDiagnostics);
    }
}
