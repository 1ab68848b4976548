/*
 * Scope for one project, holding its modules by case-insensitive name and a list of referenced
 * projects. FindType resolves a name in order: the requesting module's own Type or Enum, that
 * module's class type, a non-Private Type or Enum from another module, then another module's class
 * type. FindPublicType needs exact Public visibility and has no requesting module. Both use a
 * lazily built index from Type/Enum name to declaring modules, which is rebuilt only when the
 * module count differs from the count at the last build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis;

/// <summary>One VBA project: its code modules plus referenced projects.</summary>
public sealed class VBAProjectScope : VBAScope
{
    /// <summary>Lazily built map from declared-type name to the module(s) declaring it.
    /// Null until first use; rebuilt when the module count changes.</summary>
    private Dictionary<string, List<VBAModuleScope>> _typeDeclaringModulesIndex;
    /// <summary>
    /// Starts at -1 so the first lookup always builds the index; while the count matches, the index
    /// reflects each module's Type and Enum names as they were at that build.
    /// </summary>
    private int _typeDeclaringModulesIndexedCount = -1;

    public VBAProjectScope(string projectName, VBAGlobalScope parent)
        : base(VBAScopeKind.Project, projectName, parent)
    {
        Modules = new Dictionary<string, VBAModuleScope>(StringComparer.OrdinalIgnoreCase);
        ReferencedProjects = new List<VBAProjectScope>();
    }

    public Dictionary<string, VBAModuleScope> Modules { get; }

    public List<VBAProjectScope> ReferencedProjects { get; }

    /// <summary>
    /// An existing module is returned as-is, and the moduleType of that later call is not applied.
    /// </summary>
    public VBAModuleScope GetOrAddModule(string moduleName, VBAModuleType moduleType)
    {
        if (string.IsNullOrEmpty(moduleName))
        {
            throw new ArgumentException("Module name is required.", nameof(moduleName));
        }

        if (!Modules.TryGetValue(moduleName, out VBAModuleScope module))
        {
            module = new VBAModuleScope(moduleName, moduleType, this);
            Modules[moduleName] = module;
        }

        return module;
    }

    public VBAModuleScope FindModule(string moduleName)
    {
        if (string.IsNullOrEmpty(moduleName))
        {
            return null;
        }

        return Modules.TryGetValue(moduleName, out VBAModuleScope module) ? module : null;
    }

    /// <summary>
    /// Example: module A asks for "Point". A's own Type Point wins first; failing that, B's Public
    /// or unrecorded-visibility Type Point is returned; if B's is Private, a class module named
    /// Point is returned.
    /// </summary>
    public VBAType FindType(string name, VBAModuleScope requestingModule)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        if (requestingModule != null)
        {
            VBAType localType = requestingModule.FindLocalType(name);
            if (localType != null)
            {
                return localType;
            }

            // A class module naming itself resolves to its own instance type.
            if (requestingModule.AsType != null
                && requestingModule.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return requestingModule.AsType;
            }
        }

        // A Type/Enum declared in another module is visible only when it is not Private.
        if (GetTypeDeclaringModulesIndex().TryGetValue(name, out List<VBAModuleScope> declaringModules))
        {
            foreach (VBAModuleScope module in declaringModules)
            {
                // The requesting module's own types were already checked above.
                if (ReferenceEquals(module, requestingModule))
                {
                    continue;
                }

                VBAType declaredType = module.FindLocalType(name);
                // Any visibility other than Private is accepted, and the first qualifying module
                // in index order wins.
                if (declaredType != null && module.GetTypeVisibility(name) != VBASymbolVisibility.Private)
                {
                    return declaredType;
                }
            }
        }

        // Another module's class type, keyed by module name.
        if (Modules.TryGetValue(name, out VBAModuleScope classModule)
            && !ReferenceEquals(classModule, requestingModule)
            && classModule.AsType != null)
        {
            return classModule.AsType;
        }

        return null;
    }

    /// <summary>
    /// Type lookup with no requesting module: only Public types declared in any module,
    /// or a module's class type, are candidates.
    /// </summary>
    public VBAType FindPublicType(string name)
    {
        // Only declarations recorded or defaulted as Public qualify here; the class-module
        // fallback has no visibility check.
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        if (GetTypeDeclaringModulesIndex().TryGetValue(name, out List<VBAModuleScope> declaringModules))
        {
            foreach (VBAModuleScope module in declaringModules)
            {
                VBAType declaredType = module.FindLocalType(name);
                if (declaredType != null && module.GetTypeVisibility(name) == VBASymbolVisibility.Public)
                {
                    return declaredType;
                }
            }
        }

        return Modules.TryGetValue(name, out VBAModuleScope classModule) && classModule.AsType != null
            ? classModule.AsType
            : null;
    }

    private Dictionary<string, List<VBAModuleScope>> GetTypeDeclaringModulesIndex()
    {
        // The cached index is reused only while the module count is unchanged since it was built.
        if (_typeDeclaringModulesIndex != null && _typeDeclaringModulesIndexedCount == Modules.Count)
        {
            return _typeDeclaringModulesIndex;
        }

        var index = new Dictionary<string, List<VBAModuleScope>>(StringComparer.OrdinalIgnoreCase);
        foreach (VBAModuleScope module in Modules.Values)
        {
            // Types go in before Enums, so within one module a Type is listed ahead of an Enum
            // with the same name.
            AddDeclaringModule(index, module.Types.Keys, module);
            AddDeclaringModule(index, module.Enums.Keys, module);
        }

        _typeDeclaringModulesIndex = index;
        _typeDeclaringModulesIndexedCount = Modules.Count;
        return index;
    }

    private static void AddDeclaringModule(
        Dictionary<string, List<VBAModuleScope>> index,
        IEnumerable<string> names,
        VBAModuleScope module)
    {
        foreach (string name in names)
        {
            if (!index.TryGetValue(name, out List<VBAModuleScope> modules))
            {
                modules = new List<VBAModuleScope>();
                index[name] = modules;
            }

            // A module that declares both a Type and an Enum with the same name is listed twice
            // under that name.
            modules.Add(module);
        }
    }
}
