/*
 * Builds and queries a project-wide reverse index over a project semantic model. Build makes one
 * pass over every module's reference stream, then a second pass over declared symbols, and fills
 * two maps: symbol to all of its module-qualified references, and module name to exact (line,
 * column) positions mapped to symbols. The instance is not changed after construction, and its
 * queries return an empty list or null rather than throwing when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// A symbol reference qualified by the name of the module it occurs in.
/// </summary>
public sealed class VBAQualifiedReference
{
    public VBAQualifiedReference(string moduleName, VBASymbolReference reference)
    {
        // A null module name is stored as an empty string, while a null reference throws, so
        // Reference is never null.
        ModuleName = moduleName ?? string.Empty;
        Reference = reference ?? throw new ArgumentNullException(nameof(reference));
    }

    public string ModuleName { get; }

    public VBASymbolReference Reference { get; }
}

/// <summary>
/// Project-wide reverse index over the per-module reference streams.
/// Answers find-all-references and definition-at-a-location queries.
/// </summary>
public sealed class VBAProjectReferenceIndex
{
    /// <summary>
    /// Each list holds references in module enumeration order and then in stream order; declared
    /// symbols that are never referenced map to an empty list.
    /// </summary>
    private readonly Dictionary<VBABoundSymbol, List<VBAQualifiedReference>> _referencesBySymbol;
    /// <summary>
    /// Module names are matched case-insensitively; inner keys are exact start positions.
    /// </summary>
    private readonly Dictionary<string, Dictionary<(int Line, int Column), VBABoundSymbol>> _symbolsByLocation;

    private VBAProjectReferenceIndex(
        Dictionary<VBABoundSymbol, List<VBAQualifiedReference>> referencesBySymbol,
        Dictionary<string, Dictionary<(int Line, int Column), VBABoundSymbol>> symbolsByLocation)
    {
        _referencesBySymbol = referencesBySymbol;
        _symbolsByLocation = symbolsByLocation;
    }

    /// <summary>
    /// Walks every module's reference stream once, then adds the declared symbols of
    /// every module and procedure so declarations can be found even when unreferenced.
    /// </summary>
    public static VBAProjectReferenceIndex Build(VBAProjectSemanticModel projectModel)
    {
        var referencesBySymbol = new Dictionary<VBABoundSymbol, List<VBAQualifiedReference>>();
        var symbolsByLocation = new Dictionary<string, Dictionary<(int, int), VBABoundSymbol>>(StringComparer.OrdinalIgnoreCase);

        // A null model gives an empty index, on which every query returns an empty list or null.
        if (projectModel == null)
        {
            return new VBAProjectReferenceIndex(referencesBySymbol, symbolsByLocation);
        }

        foreach (var moduleEntry in projectModel.Modules)
        {
            string moduleName = moduleEntry.Key;
            foreach (VBASymbolReference reference in moduleEntry.Value.References)
            {
                // References whose symbol is unresolved go into neither map.
                if (reference.Symbol == null)
                {
                    continue;
                }

                GetOrAddReferenceList(referencesBySymbol, reference.Symbol)
                    .Add(new VBAQualifiedReference(moduleName, reference));
                // A later reference at the same position overwrites the earlier symbol.
                GetOrAddLocationMap(symbolsByLocation, moduleName)[(reference.Line, reference.Column)] = reference.Symbol;
            }
        }

        // Symbols that are never referenced still need entries so definitions can be located.
        if (projectModel.ProjectScope != null)
        {
            foreach (VBAModuleScope moduleScope in projectModel.ProjectScope.Modules.Values)
            {
                foreach (VBABoundSymbol symbol in EnumerateDeclaredSymbols(moduleScope))
                {
                    // Declared symbols are added only when absent, so reference lists from the
                    // first pass are kept.
                    if (!referencesBySymbol.ContainsKey(symbol))
                    {
                        referencesBySymbol[symbol] = new List<VBAQualifiedReference>();
                    }

                    if (symbol.SourceSymbol != null)
                    {
                        // The declaring scope's enclosing module is preferred over the scope being
                        // enumerated. Because this pass runs second, a declaration position
                        // overwrites any reference entry recorded at the same position.
                        string moduleName = symbol.DeclaringScope?.FindEnclosingModuleName() ?? moduleScope.Name;
                        GetOrAddLocationMap(symbolsByLocation, moduleName)[
                            (symbol.SourceSymbol.Line, symbol.SourceSymbol.Column)] = symbol;
                    }
                }
            }
        }

        return new VBAProjectReferenceIndex(referencesBySymbol, symbolsByLocation);
    }

    public IReadOnlyList<VBAQualifiedReference> FindReferences(VBABoundSymbol symbol)
    {
        // Returns the index's own list rather than a copy; a null or unknown symbol gives an empty
        // array.
        return symbol != null && _referencesBySymbol.TryGetValue(symbol, out List<VBAQualifiedReference> references)
            ? references
            : Array.Empty<VBAQualifiedReference>();
    }

    /// <summary>
    /// Matches only the exact start position recorded for a reference or declaration. A column
    /// inside an identifier but past its first character returns null.
    /// </summary>
    public VBABoundSymbol FindDefinition(string moduleName, int line, int column)
    {
        if (string.IsNullOrEmpty(moduleName))
        {
            return null;
        }

        return _symbolsByLocation.TryGetValue(moduleName, out Dictionary<(int, int), VBABoundSymbol> locationMap)
            && locationMap.TryGetValue((line, column), out VBABoundSymbol symbol)
            ? symbol
            : null;
    }

    private static List<VBAQualifiedReference> GetOrAddReferenceList(
        Dictionary<VBABoundSymbol, List<VBAQualifiedReference>> map,
        VBABoundSymbol symbol)
    {
        if (!map.TryGetValue(symbol, out List<VBAQualifiedReference> references))
        {
            references = new List<VBAQualifiedReference>();
            map[symbol] = references;
        }

        return references;
    }

    private static Dictionary<(int, int), VBABoundSymbol> GetOrAddLocationMap(
        Dictionary<string, Dictionary<(int, int), VBABoundSymbol>> map,
        string moduleName)
    {
        if (!map.TryGetValue(moduleName, out Dictionary<(int, int), VBABoundSymbol> locationMap))
        {
            locationMap = new Dictionary<(int, int), VBABoundSymbol>();
            map[moduleName] = locationMap;
        }

        return locationMap;
    }

    /// <summary>
    /// Yields module-level symbols first, then each procedure's symbols in dictionary order.
    /// </summary>
    private static IEnumerable<VBABoundSymbol> EnumerateDeclaredSymbols(VBAModuleScope moduleScope)
    {
        foreach (VBABoundSymbol symbol in moduleScope.Symbols.Values)
        {
            yield return symbol;
        }

        foreach (VBAProcedureScope procedure in moduleScope.Procedures.Values)
        {
            foreach (VBABoundSymbol symbol in procedure.Symbols.Values)
            {
                yield return symbol;
            }
        }
    }
}
