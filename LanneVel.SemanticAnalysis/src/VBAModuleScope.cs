/*
 * Scope for one code module, holding its procedures keyed by name and kind, its Type and Enum
 * declarations, and their visibilities. The four collections are allocated only on the first add;
 * until then the read properties return shared static empty dictionaries, so callers never see
 * null. FindProcedure without a kind tries the kinds in a fixed order, and FindLocalType and
 * GetTypeVisibility are the per-module pieces of project-level type lookup.
 */
using System;
using System.Collections.Generic;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// One code module (.bas/.cls/.frm).
/// </summary>
public sealed class VBAModuleScope : VBAScope
{
    /// <summary>
    /// Shared by every module and returned only while the matching instance field is still null.
    /// </summary>
    private static readonly Dictionary<string, VBAProcedureScope> EmptyProcedures = new(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, VBAUserDefinedType> EmptyTypes = new(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, VBAEnumType> EmptyEnums = new(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, VBASymbolVisibility> EmptyTypeVisibility = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Null until the first add; the public properties below fall back to the empty dictionaries.
    /// </summary>
    private Dictionary<string, VBAProcedureScope> _procedures;
    private Dictionary<string, VBAUserDefinedType> _types;
    private Dictionary<string, VBAEnumType> _enums;
    private Dictionary<string, VBASymbolVisibility> _typeVisibility;

    public VBAModuleScope(string moduleName, VBAModuleType moduleType, VBAProjectScope parent)
        : base(VBAScopeKind.Module, moduleName, parent)
    {
        ModuleType = moduleType;
    }

    public VBAModuleType ModuleType { get; }

    public Dictionary<string, VBAProcedureScope> Procedures => _procedures ?? EmptyProcedures;

    public Dictionary<string, VBAUserDefinedType> Types => _types ?? EmptyTypes;

    public Dictionary<string, VBAEnumType> Enums => _enums ?? EmptyEnums;

    public Dictionary<string, VBASymbolVisibility> TypeVisibility => _typeVisibility ?? EmptyTypeVisibility;

    /// <summary>
    /// A later add with the same name, in any letter case, replaces the earlier type.
    /// </summary>
    public void AddType(string name, VBAUserDefinedType type)
        => (_types ??= new Dictionary<string, VBAUserDefinedType>(StringComparer.OrdinalIgnoreCase))[name] = type;

    public void AddEnum(string name, VBAEnumType enumType)
        => (_enums ??= new Dictionary<string, VBAEnumType>(StringComparer.OrdinalIgnoreCase))[name] = enumType;

    public void SetTypeVisibility(string name, VBASymbolVisibility visibility)
        => (_typeVisibility ??= new Dictionary<string, VBASymbolVisibility>(StringComparer.OrdinalIgnoreCase))[name] = visibility;

    /// <summary>Instance-side class type of the module.</summary>
    public VBAClassType AsType { get; set; }

    /// <summary>True when the module declares "Option Explicit".</summary>
    public bool HasOptionExplicit { get; set; }

    /// <summary>Diagnostics of the module's declaration binding, reported again when the scope is reused.</summary>
    public IReadOnlyList<VBADiagnostic> DeclarationDiagnostics { get; set; } = Array.Empty<VBADiagnostic>();

    /// <summary>
    /// Kinds are kept apart, so Property Get Value and Property Let Value become two entries,
    /// "Value::PropertyGet" and "Value::PropertyLet". An existing entry is returned unchanged.
    /// </summary>
    public VBAProcedureScope GetOrAddProcedure(string procedureName, ProcedureKind kind)
    {
        if (string.IsNullOrEmpty(procedureName))
        {
            throw new ArgumentException("Procedure name is required.", nameof(procedureName));
        }

        string key = ProcedureKey(procedureName, kind);
        // The lookup goes through Procedures, so before the first add it simply misses on the
        // empty dictionary.
        if (!Procedures.TryGetValue(key, out VBAProcedureScope procedure))
        {
            procedure = new VBAProcedureScope(procedureName, kind, this);
            (_procedures ??= new Dictionary<string, VBAProcedureScope>(StringComparer.OrdinalIgnoreCase))[key] = procedure;
        }

        return procedure;
    }

    /// <summary>
    /// Returns the first kind that matches in ResolutionOrder. Example: with both Property Get and
    /// Property Let named Value, the Property Get scope is returned.
    /// </summary>
    public VBAProcedureScope FindProcedure(string procedureName)
    {
        if (string.IsNullOrEmpty(procedureName))
        {
            return null;
        }

        foreach (ProcedureKind kind in ResolutionOrder)
        {
            VBAProcedureScope procedure = FindProcedure(procedureName, kind);
            if (procedure != null)
            {
                return procedure;
            }
        }

        return null;
    }

    public VBAProcedureScope FindProcedure(string procedureName, ProcedureKind kind)
    {
        if (string.IsNullOrEmpty(procedureName))
        {
            return null;
        }

        return Procedures.TryGetValue(ProcedureKey(procedureName, kind), out VBAProcedureScope procedure) ? procedure : null;
    }

    /// <summary>
    /// The key joins the name and the enum member name; the dictionary is case-insensitive, so
    /// "value::PropertyGet" also matches.
    /// </summary>
    private static string ProcedureKey(string name, ProcedureKind kind) => name + "::" + kind;
    private static readonly ProcedureKind[] ResolutionOrder = new[]
    {
        ProcedureKind.PropertyGet, ProcedureKind.Function, ProcedureKind.Sub,
        ProcedureKind.PropertyLet, ProcedureKind.PropertySet
    };

    /// <summary>
    /// When a Type and an Enum share a name, the Type is returned.
    /// </summary>
    public VBAType FindLocalType(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        if (Types.TryGetValue(name, out VBAUserDefinedType udt))
        {
            return udt;
        }

        return Enums.TryGetValue(name, out VBAEnumType enumType) ? enumType : null;
    }

    /// <summary>
    /// An empty name and a name with no recorded visibility both count as Public.
    /// </summary>
    public VBASymbolVisibility GetTypeVisibility(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return VBASymbolVisibility.Public;
        }

        return TypeVisibility.TryGetValue(name, out VBASymbolVisibility visibility) ? visibility : VBASymbolVisibility.Public;
    }
}
