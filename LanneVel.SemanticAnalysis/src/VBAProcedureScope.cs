using System;
using System.Collections.Generic;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis;

/// <summary>A procedure body: Function/Sub/Property scope.</summary>
public sealed class VBAProcedureScope : VBAScope
{
    /// <summary>
    /// A new procedure has no parameters and returns Void until a return type is set.
    /// </summary>
    public VBAProcedureScope(string procedureName, ProcedureKind kind, VBAModuleScope parent)
        : base(VBAScopeKind.Procedure, procedureName, parent)
    {
        ProcKind = kind;
        Parameters = new List<VBAParameterSymbol>();
        WithBlocks = new List<VBAWithBlockBinding>();
        ReturnType = VBAVoidType.Instance;
    }

    public ProcedureKind ProcKind { get; }

    public List<VBAParameterSymbol> Parameters { get; }

    /// <summary>Explicit return type; Void until set.</summary>
    public VBAType ReturnType { get; set; }

    /// <summary>Inferred return type from body analysis.</summary>
    public VBAType InferredReturnType { get; set; }

    /// <summary>Inferred return type when present, explicit return type otherwise.</summary>
    public VBAType EffectiveReturnType => InferredReturnType ?? ReturnType;

    /// <summary>True for a Static procedure.</summary>
    public bool IsStatic { get; set; }

    /// <summary>Source symbol information of the procedure declaration.</summary>
    public VBASymbolInfo SourceSymbol { get; set; }

    public List<VBAWithBlockBinding> WithBlocks { get; }

    public VBAParameterSymbol FindParameter(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        // Linear search in declaration order; with duplicate names the first parameter wins.
        foreach (VBAParameterSymbol parameter in Parameters)
        {
            if (parameter.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return parameter;
            }
        }

        return null;
    }
}
