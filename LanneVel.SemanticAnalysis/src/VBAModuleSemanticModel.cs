using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// Semantic model for a single module: its scope, the symbol-reference stream,
/// diagnostics, and the module-level data-flow result.
/// </summary>
public sealed class VBAModuleSemanticModel
{
    /// <summary>
    /// Lists start empty and are filled by later stages, except that a model made on an
    /// already-bound (reused) scope starts with the diagnostics of its declaration binding; the
    /// module scope is stored as given.
    /// </summary>
    public VBAModuleSemanticModel(VBAModuleScope moduleScope)
    {
        ModuleScope = moduleScope;
        References = new List<VBASymbolReference>();
        Diagnostics = new List<VBADiagnostic>(moduleScope?.DeclarationDiagnostics ?? System.Array.Empty<VBADiagnostic>());
        DataFlow = new VBADataFlowResult();
    }

    public VBAModuleScope ModuleScope { get; }

    public List<VBASymbolReference> References { get; }

    public List<VBADiagnostic> Diagnostics { get; }

    public VBADataFlowResult DataFlow { get; }
}
