/*
 * Root of the scope chain, holding projects keyed case-insensitively by name. GetOrAddProject
 * creates a project and parents it to this scope on first request. FindProject only looks up and
 * returns null for an unknown or empty name.
 */
using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis;

/// <summary>
/// Root of the scope chain. Holds the set of projects known to the analysis.
/// </summary>
public sealed class VBAGlobalScope : VBAScope
{
    public VBAGlobalScope()
        : base(VBAScopeKind.Global, "Global", parent: null)
    {
        Projects = new Dictionary<string, VBAProjectScope>(StringComparer.OrdinalIgnoreCase);
    }

    public Dictionary<string, VBAProjectScope> Projects { get; }

    /// <summary>
    /// Repeated calls with the same name in any letter case return the first instance created; an
    /// empty or null name throws.
    /// </summary>
    public VBAProjectScope GetOrAddProject(string projectName)
    {
        if (string.IsNullOrEmpty(projectName))
        {
            throw new ArgumentException("Project name is required.", nameof(projectName));
        }

        if (!Projects.TryGetValue(projectName, out VBAProjectScope project))
        {
            project = new VBAProjectScope(projectName, this);
            Projects[projectName] = project;
        }

        return project;
    }

    public VBAProjectScope FindProject(string projectName)
    {
        if (string.IsNullOrEmpty(projectName))
        {
            return null;
        }

        return Projects.TryGetValue(projectName, out VBAProjectScope project) ? project : null;
    }
}
