/*
 * Procedure parameter symbol, always of Parameter kind with Local visibility, that records passing
 * mode, Optional and ParamArray flags, default-value text and position; every value is fixed at
 * construction.
 */
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// A procedure parameter.
/// </summary>
public sealed class VBAParameterSymbol : VBABoundSymbol
{
    public VBAParameterSymbol(
        string name,
        VBAType declaredType,
        VBAScope declaringScope,
        VBASymbolInfo sourceSymbol,
        ParameterPassingMode passingMode,
        bool isOptional,
        bool isParamArray,
        string defaultValueExpression,
        int position)
        : base(name, VBASymbolType.Parameter, declaredType, VBASymbolVisibility.Local, declaringScope, sourceSymbol)
    {
        PassingMode = passingMode;
        IsOptional = isOptional;
        IsParamArray = isParamArray;
        // A null default expression is stored as an empty string, so the property is never null.
        DefaultValueExpression = defaultValueExpression ?? string.Empty;
        Position = position;
    }

    public ParameterPassingMode PassingMode { get; }

    public bool IsOptional { get; }

    public bool IsParamArray { get; }

    public string DefaultValueExpression { get; }

    public int Position { get; }
}
