using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.SemanticAnalysis;

/// <summary>Semantic model for one project: its scope, per-module models, and the
/// merged diagnostics.</summary>
public sealed class VBAProjectSemanticModel
{
    public VBAProjectSemanticModel(VBAProjectScope projectScope)
    {
        ProjectScope = projectScope;
        Modules = new Dictionary<string, VBAModuleSemanticModel>(StringComparer.OrdinalIgnoreCase);
    }

    public VBAProjectScope ProjectScope { get; }

    public Dictionary<string, VBAModuleSemanticModel> Modules { get; }

    /// <summary>Lazily built on the first query; null until then.</summary>
    private VBAProjectReferenceIndex _referenceIndex;

    public VBAModuleSemanticModel GetModule(string moduleName)
    {
        if (string.IsNullOrEmpty(moduleName))
        {
            return null;
        }

        return Modules.TryGetValue(moduleName, out VBAModuleSemanticModel module) ? module : null;
    }

    /// <summary>
    /// Diagnostics are gathered on each enumeration and never cached.
    /// </summary>
    public IEnumerable<VBADiagnostic> AllDiagnostics => Modules.Values.SelectMany(module => module.Diagnostics);

    /// <summary>
    /// Project-wide reverse reference index, built on first use and cached.
    /// </summary>
    public VBAProjectReferenceIndex ReferenceIndex => _referenceIndex ??= VBAProjectReferenceIndex.Build(this);
}
