using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Antlr4.Runtime.Tree;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Runs the semantic-analysis binding pipeline against modules that are already
    /// parsed and stored in a VBACodeCache.
    /// </summary>
    /// <remarks>
    /// The analyzer never re-parses source. The binding pipeline only consumes
    /// ParseResult.ParseTree. When there is no parse tree, statement binding is skipped
    /// and the resulting Modules entry holds only the declaration-bound scope.
    ///
    /// The analyzer caches per-project results in a ConcurrentDictionary keyed by the
    /// cache version.
    /// </remarks>
    public class VBASemanticAnalyzer
    {
        /// <summary>
        /// Source of projects, modules and the Version counter that decides whether a stored
        /// project result is still fresh.
        /// </summary>
        private readonly VBACodeCache _cache;
        // Cache of last analysis result per project, keyed by a version token
        private readonly ConcurrentDictionary<string, VBAProjectSemanticModel> _resultCache
            = new ConcurrentDictionary<string, VBAProjectSemanticModel>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds the cache Version each entry of _resultCache was built at; both dictionaries are
        /// written together after a run and read together before one.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> _resultCacheVersion
            = new ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        // Incremental declaration-binding cache: projectName -> last bound VBAProjectScope
        private readonly ConcurrentDictionary<string, VBAProjectScope> _projectScopeCache
            = new ConcurrentDictionary<string, VBAProjectScope>(StringComparer.OrdinalIgnoreCase);

        // Module fingerprints used to detect which modules changed between declaration-binding runs.
        // projectName -> { moduleName -> sourceHash }
        private readonly ConcurrentDictionary<string, Dictionary<string, string>> _projectFingerprints
            = new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        // Module-level incremental cache: "projectName::moduleName" -> last cached module entry.
        private readonly ConcurrentDictionary<string, ModuleCacheEntry> _moduleCache
            = new ConcurrentDictionary<string, ModuleCacheEntry>(StringComparer.OrdinalIgnoreCase);

        // Per-project diagnostic snapshot for the most recent analysis run.
        private readonly ConcurrentDictionary<string, VBASemanticAnalysisStats> _lastAnalysisStats
            = new ConcurrentDictionary<string, VBASemanticAnalysisStats>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Creates a new analyzer that resolves source code from the given cache
        /// </summary>
        public VBASemanticAnalyzer(VBACodeCache cache)
        {
            // A null cache is rejected here so every later call can dereference _cache without
            // checks.
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
        }

        /// <summary>
        /// Runs semantic analysis for a whole project. All modules whose ParseResult.ParseTree
        /// is non-null are bound; modules without a parse tree are represented by their
        /// declaration-bound scope.
        /// Returns null-safe model; never null for a known project.
        /// </summary>
        /// <remarks>
        /// Invalidation: freshness is driven by VBACodeCache.Version. A project's result is reused
        /// while the cache version stays the same.
        /// </remarks>
        public VBAProjectSemanticModel AnalyzeProject(string projectName, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(projectName))
            {
                throw new ArgumentException("Project name is required.", nameof(projectName));
            }

            // Blank names are already rejected above, so a null here means only that the project
            // is not in the cache.
            VBAProject project = _cache.GetProject(projectName);
            if (project == null)
            {
                throw new ArgumentException("Project '" + projectName + "' is not present in the cache.", nameof(projectName));
            }

            // Analysis always goes through the core pipeline, which may hand back a model stored
            // by an earlier run at the same cache version.
            return AnalyzeProjectCore(project, cancellationToken);
        }

        /// <summary>
        /// Runs semantic analysis for a project and returns the model for one module.
        /// </summary>
        public VBAModuleSemanticModel AnalyzeModule(string projectName, string moduleName, CancellationToken cancellationToken = default)
        {
            var projectModel = AnalyzeProject(projectName, cancellationToken);
            // The whole project is analyzed even when one module is asked for, because statement
            // binding may resolve symbols from sibling modules and other projects.
            var moduleModel = projectModel.GetModule(moduleName);
            if (moduleModel == null)
            {
                throw new ArgumentException("Module '" + moduleName + "' is not present in project '" + projectName + "'.", nameof(moduleName));
            }

            return moduleModel;
        }

        /// <summary>
        /// Analyzes code that is not yet stored in any cache (tool integrations, quick checks, tests).
        /// Creates a transient single-project, single-module cache.
        /// </summary>
        public static VBAModuleSemanticModel AnalyzeStandalone(string vbaCode, string moduleName = "Module1")
        {
            // Each call builds its own cache and analyzer, so nothing is shared between standalone
            // calls and no incremental reuse takes place.
            var cache = new VBACodeCache();
            // Null source is stored as empty text so the module always exists and AnalyzeModule
            // can find it.
            cache.AddOrUpdateModule("StandaloneProject", moduleName, vbaCode ?? string.Empty);
            var analyzer = new VBASemanticAnalyzer(cache);
            return analyzer.AnalyzeModule("StandaloneProject", moduleName);
        }

        /// <summary>
        /// Returns diagnostics for the most recent analysis run of a project, or an empty
        /// snapshot when the project has not been analyzed yet.
        /// </summary>
        public VBASemanticAnalysisStats GetLastAnalysisStats(string projectName)
        {
            if (!string.IsNullOrEmpty(projectName)
                && _lastAnalysisStats.TryGetValue(projectName, out VBASemanticAnalysisStats stats))
            {
                return stats;
            }

            // Returns the default value of VBASemanticAnalysisStats for unknown or empty project
            // names instead of throwing.
            return default;
        }

        /// <summary>
        /// Core analysis pipeline: builds the global/project scopes, binds every module
        /// and returns a project model, using the module-level incremental cache to skip
        /// statement binding and data-flow analysis for any module whose source and
        /// dependencies are unchanged.
        /// </summary>
        private VBAProjectSemanticModel AnalyzeProjectCore(VBAProject project, CancellationToken cancellationToken)
        {
            // The version is read once, before any binding, and this same value is stored with the
            // result at the end of the run.
            int cacheVersion = _cache.Version;
            if (_resultCacheVersion.TryGetValue(project.Name, out int cachedVersion)
                && cachedVersion == cacheVersion
                && _resultCache.TryGetValue(project.Name, out VBAProjectSemanticModel cached))
            {
                // The cached model is returned as the same instance, so callers of earlier runs
                // and this run share one object.
                return cached;
            }

            // Ensure all projects are bound.
            var globalScope = new VBAGlobalScope();
            // Every project in the cache is bound into one fresh global scope, so cross-project
            // lookups below see the current scopes and not scopes from an older run.
            VBAProjectSemanticModel semanticModel = null;

            foreach (var cachedProject in _cache.GetAllProjects())
            {
                cancellationToken.ThrowIfCancellationRequested();
                var boundModel = BindProjectWithCache(cachedProject, globalScope);
                // Name matching is case-insensitive, the same comparer the per-project
                // dictionaries use.
                if (cachedProject.Name.Equals(project.Name, StringComparison.OrdinalIgnoreCase))
                {
                    semanticModel = boundModel;
                }
            }

            // Reached when the requested project is not returned by GetAllProjects, for example if
            // it is removed between the lookup and this loop.
            if (semanticModel == null)
            {
                semanticModel = BindProjectWithCache(project, globalScope);
            }

            // Wire up referenced-project links for this project only.
            semanticModel.ProjectScope.ReferencedProjects.Clear();
            foreach (var otherProject in _cache.GetAllProjects())
            {
                // A project never lists itself as a reference.
                if (otherProject.Name.Equals(project.Name, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var otherScope = globalScope.FindProject(otherProject.Name);
                if (otherScope != null)
                {
                    semanticModel.ProjectScope.ReferencedProjects.Add(otherScope);
                }
            }

            // Statement binding and data flow per module, with source-hash,
            // referenced-project and dependency gates.
            List<VBACodeModule> moduleSnapshot;
            // Modules are copied under the lock so the loop below does not fail if another thread
            // changes the list during analysis.
            lock (project.Modules)
            {
                moduleSnapshot = new List<VBACodeModule>(project.Modules);
            }

            // Counts every module in the snapshot, including ones skipped for having no model;
            // reusedModules counts those served from the cache.
            int analyzedModules = moduleSnapshot.Count;
            int reusedModules = 0;

            foreach (var cachedModule in moduleSnapshot)
            {
                cancellationToken.ThrowIfCancellationRequested();

                VBAModuleSemanticModel moduleModel = semanticModel.GetModule(cachedModule.Name);
                if (moduleModel == null)
                {
                    // A module added after declaration binding has no scope in this model and gets
                    // no statement binding in this run.
                    continue;
                }

                var cacheKey = ModuleCacheKey(project.Name, cachedModule.Name);
                // Reuse needs a complete model, the same scope instance, the same source hash, the
                // same referenced projects and unchanged dependencies; a mismatch in any one
                // forces rebinding.
                if (_moduleCache.TryGetValue(cacheKey, out ModuleCacheEntry entry)
                    && entry.SemanticModel != null
                    && ReferenceEquals(entry.Scope, moduleModel.ModuleScope)
                    && entry.SourceCodeHash == cachedModule.SourceCodeHash
                    && ReferencedProjectsUnchanged(entry.ReferencedProjectsSnapshot, semanticModel.ProjectScope.ReferencedProjects)
                    && DependenciesUnchanged(entry.SemanticModel, moduleModel.ModuleScope, semanticModel.ProjectScope))
                {
                    // Replaces the fresh wrapper made by declaration binding with the stored
                    // model, which keeps its earlier references and data-flow results.
                    semanticModel.Modules[cachedModule.Name] = entry.SemanticModel;
                    reusedModules++;
                    continue;
                }

                // Full binding path: statement binder, then data flow.
                var parseTree = cachedModule.ParseResult?.ParseTree;
                // A stale parse tree is not walked, but data flow below still runs on whatever the
                // declaration binder produced.
                if (parseTree != null && !cachedModule.IsParseTreeStale)
                {
                    var binder = new VBAStatementBinder(
                        cachedModule,
                        moduleModel.ModuleScope,
                        semanticModel.ProjectScope,
                        moduleModel);

                    var walker = new ParseTreeWalker();
                    walker.Walk(binder, parseTree);
                }

                // Runs even when statement binding is skipped, so every module model leaves this
                // loop with data-flow results.
                VBADataFlowAnalyzer.Analyze(moduleModel);

                // Modules with a stale parse tree are never stored as complete, so the next run
                // rebinds them again.
                if (!cachedModule.IsParseTreeStale)
                {
                    // Reuse the stored public-surface fingerprint when it belongs to the scope
                    // being cached; otherwise compute it.
                    string fingerprint;
                    // Scope identity shows that the stored fingerprint was taken from the same
                    // declaration bind, so recomputing it would give the same value.
                    if (_moduleCache.TryGetValue(cacheKey, out ModuleCacheEntry staleEntry)
                        && ReferenceEquals(staleEntry.Scope, moduleModel.ModuleScope))
                    {
                        fingerprint = staleEntry.PublicSurfaceFingerprint;
                    }
                    else
                    {
                        fingerprint = VBAPublicSurfaceFingerprint.ComputeModuleFingerprint(moduleModel.ModuleScope);
                    }

                    // The entry now holds a SemanticModel, which is what the reuse check above
                    // requires on later runs.
                    _moduleCache[cacheKey] = new ModuleCacheEntry
                    {
                        SourceCodeHash = cachedModule.SourceCodeHash,
                        PublicSurfaceFingerprint = fingerprint,
                        Scope = moduleModel.ModuleScope,
                        SemanticModel = moduleModel,
                        ReferencedProjectsSnapshot = new List<VBAProjectScope>(semanticModel.ProjectScope.ReferencedProjects)
                    };
                }
            }

            // Written only after every module is done, so a cancelled run stores no partial
            // project result.
            _resultCache[project.Name] = semanticModel;
            _resultCacheVersion[project.Name] = cacheVersion;
            // Stats are written per project, and each run replaces the previous snapshot.
            _lastAnalysisStats[project.Name] = new VBASemanticAnalysisStats(analyzedModules, reusedModules);

            return semanticModel;
        }

        /// <summary>
        /// Returns a VBAProjectSemanticModel for <paramref name="cachedProject"/> that is
        /// bound against the given shared <paramref name="globalScope"/>.
        ///
        /// Fast path  — no module hashes changed: return the cached model unchanged.
        /// Partial path — only some modules changed (same name set): treat unchanged modules as
        ///   snapshot hits and re-bind only the changed ones via BindProject's module-cache overload.
        ///   If any snapshot hit is missing a valid cache entry or its surface fingerprint has
        ///   changed, fall back to the full path.
        /// Full path  — module set changed (rename/add/remove) or no prior cache entry: run
        ///   VBADeclarationBinder.BindProject unconditionally.
        /// </summary>
        private VBAProjectSemanticModel BindProjectWithCache(VBAProject cachedProject, VBAGlobalScope globalScope)
        {
            // Compute current per-module fingerprint (name → SourceCodeHash).
            Dictionary<string, string> currentHashes = ComputeFingerprint(cachedProject);

            // The first bind of a project has nothing to compare with, so it takes the full path.
            if (!_projectFingerprints.TryGetValue(cachedProject.Name, out var previousFingerprint))
            {
                // No previous state — full path.
                var fullModel = VBADeclarationBinder.BindProject(cachedProject, globalScope);
                _projectScopeCache[cachedProject.Name] = fullModel.ProjectScope;
                _projectFingerprints[cachedProject.Name] = currentHashes;
                CommitFreshModuleCacheEntries(cachedProject.Name, fullModel, currentHashes);
                return fullModel;
            }

            // Equal fingerprints with no stored scope fall through, and the full path then
            // rebuilds the scope.
            if (FingerprintsEqual(previousFingerprint, currentHashes)
                && _projectScopeCache.TryGetValue(cachedProject.Name, out VBAProjectScope cachedScope))
            {
                // Fast path — nothing changed; reuse cached scope.
                globalScope.Projects[cachedProject.Name] = cachedScope;
                // The stored scope is put into the new global scope so other projects resolve
                // against it, but the wrapped module models are new and hold only the declaration
                // diagnostics; AnalyzeProjectCore either restores cached models or rebinds.
                return WrapReusedProjectScope(cachedScope);
            }

            // If the module name set is the same it is a candidate for a partial re-bind
            // of only the changed modules (edit case).
            if (SameModuleNameSet(previousFingerprint.Keys, currentHashes.Keys))
            {
                // A module counts as changed when its hash differs under an ordinal comparison;
                // within this branch the name sets are already equal.
                var changedModuleNames = currentHashes
                    .Where(kv => !previousFingerprint.TryGetValue(kv.Key, out string oldHash)
                                 || !string.Equals(oldHash, kv.Value, StringComparison.Ordinal))
                    .Select(kv => kv.Key)
                    .ToList();

                // Only attempt partial path when a strict subset changed.
                if (changedModuleNames.Count > 0 && changedModuleNames.Count < currentHashes.Count)
                {
                    // Returns null instead of throwing when reuse is not valid, and may already
                    // have registered the project in globalScope.
                    VBAProjectSemanticModel partialModel = TryBindProjectPartial(
                        cachedProject, globalScope, changedModuleNames, currentHashes);

                    if (partialModel != null)
                    {
                        // Partial path succeeded — update stored state and return.
                        _projectScopeCache[cachedProject.Name] = partialModel.ProjectScope;
                        _projectFingerprints[cachedProject.Name] = currentHashes;
                        return partialModel;
                    }

                    // Partial path declined (missing entry or surface changed); remove the
                    // stale project that TryBindProjectPartial may have registered, then fall
                    // through to the full path.
                    globalScope.Projects.Remove(cachedProject.Name);
                }
            }

            // Full path — module renamed/added/removed, no prior cached binding, or partial declined.
            var model = VBADeclarationBinder.BindProject(cachedProject, globalScope);
            _projectScopeCache[cachedProject.Name] = model.ProjectScope;
            _projectFingerprints[cachedProject.Name] = currentHashes;
            CommitFreshModuleCacheEntries(cachedProject.Name, model, currentHashes);
            return model;
        }

        /// <summary>
        /// Wraps a reused (snapshot-hit) VBAProjectScope into a VBAProjectSemanticModel
        /// by constructing a VBAModuleSemanticModel for each existing module scope.
        /// </summary>
        private static VBAProjectSemanticModel WrapReusedProjectScope(VBAProjectScope reusedScope)
        {
            // Models are keyed by each scope's own name, as stored in the reused scope.
            var semanticModel = new VBAProjectSemanticModel(reusedScope);
            foreach (var moduleScope in reusedScope.Modules.Values)
            {
                semanticModel.Modules[moduleScope.Name] = new VBAModuleSemanticModel(moduleScope);
            }

            return semanticModel;
        }

        /// <summary>
        /// Partial re-bind path: re-binds only the changed modules while reusing cached
        /// scopes for unchanged ones via BindProject's module-cache overload.
        ///
        /// Returns a complete VBAProjectSemanticModel on success, or null when:
        ///   - An unchanged module has no valid cache entry (null scope or missing).
        ///   - A changed module's new PublicSurfaceFingerprint differs from the cached
        ///     entry's fingerprint (public surface changed → cross-module dependents stale).
        ///
        /// On null the caller must fall back to the full binder path.
        /// </summary>
        private VBAProjectSemanticModel TryBindProjectPartial(
            VBAProject project,
            VBAGlobalScope globalScope,
            List<string> changedModuleNames,
            Dictionary<string, string> currentModuleHashes)
        {
            // The comparer matches the case-insensitive fingerprint keys, so name lookups do not
            // depend on casing.
            var changedSet = new HashSet<string>(changedModuleNames, StringComparer.OrdinalIgnoreCase);

            // Build moduleScopeCache from entries for the UNCHANGED modules only.
            var moduleScopeCache = new Dictionary<string, VBAModuleScope>(StringComparer.OrdinalIgnoreCase);
            foreach (string moduleName in currentModuleHashes.Keys)
            {
                if (changedSet.Contains(moduleName))
                {
                    continue;
                }

                string cacheKey = ModuleCacheKey(project.Name, moduleName);
                if (!_moduleCache.TryGetValue(cacheKey, out ModuleCacheEntry entry) || entry.Scope == null)
                {
                    // Partial binding depends on reusing every unchanged module's scope, so a
                    // single missing entry makes the whole attempt fail.
                    return null; // no valid entry for an unchanged module — bail out
                }

                moduleScopeCache[moduleName] = entry.Scope;
            }

            // Re-bind project: unchanged modules are snapshot hits via moduleScopeCache,
            // changed modules get fresh VBAModuleScopes and re-run declaration binding.
            VBAProjectSemanticModel model = VBADeclarationBinder.BindProject(project, globalScope, moduleScopeCache);

            // Verify the public surface of every changed module is identical to before.
            // If a public API changed, cross-module references could be stale — fall back.
            var newFingerprints = new Dictionary<string, string>(changedModuleNames.Count, StringComparer.OrdinalIgnoreCase);
            foreach (string moduleName in changedModuleNames)
            {
                VBAModuleScope newScope = model.ProjectScope.FindModule(moduleName);
                if (newScope == null)
                {
                    // A changed module that did not bind to a scope cannot be checked, so the full
                    // path is used.
                    return null;
                }

                string newFp = VBAPublicSurfaceFingerprint.ComputeModuleFingerprint(newScope);
                newFingerprints[moduleName] = newFp;

                string cacheKey = ModuleCacheKey(project.Name, moduleName);
                if (!_moduleCache.TryGetValue(cacheKey, out ModuleCacheEntry oldEntry)
                    || oldEntry.PublicSurfaceFingerprint == null)
                {
                    return null;
                }

                // Unchanged modules kept scopes bound against the old public surface, so any
                // difference in a changed module's surface makes those scopes unreliable.
                if (!string.Equals(oldEntry.PublicSurfaceFingerprint, newFp, StringComparison.Ordinal))
                {
                    return null; // public surface changed — cross-module dependents are stale
                }
            }

            // All changed modules validated — commit new module cache entries for them.
            foreach (string moduleName in changedModuleNames)
            {
                VBAModuleScope newScope = model.ProjectScope.FindModule(moduleName);
                _moduleCache[ModuleCacheKey(project.Name, moduleName)] = new ModuleCacheEntry
                {
                    SourceCodeHash = currentModuleHashes[moduleName],
                    PublicSurfaceFingerprint = newFingerprints[moduleName],
                    Scope = newScope,
                    SemanticModel = null // statement binding and data flow have not run yet
                };
            }

            return model;
        }

        /// <summary>
        /// Stores a module cache entry for every module of a freshly bound model.
        /// </summary>
        private void CommitFreshModuleCacheEntries(string projectName, VBAProjectSemanticModel model, Dictionary<string, string> moduleHashes)
        {
            foreach (var pair in moduleHashes)
            {
                // Hashes come from a separate module snapshot, so a module may have no scope in
                // this model; it is skipped and gets no entry.
                VBAModuleScope moduleScope = model.ProjectScope.FindModule(pair.Key);
                if (moduleScope == null)
                {
                    continue;
                }

                string fingerprint = VBAPublicSurfaceFingerprint.ComputeModuleFingerprint(moduleScope);
                _moduleCache[ModuleCacheKey(projectName, pair.Key)] = new ModuleCacheEntry
                {
                    SourceCodeHash = pair.Value,
                    PublicSurfaceFingerprint = fingerprint,
                    Scope = moduleScope,
                    SemanticModel = null // statement binding and data flow have not run yet
                };
            }
        }

        /// <summary>
        /// Builds the "projectName::moduleName" key used by the module-level caches.
        /// </summary>
        private static string ModuleCacheKey(string projectName, string moduleName)
        {
            // Example: project "P" and module "M" give "P::M"; the dictionary ignores case, so
            // "p::m" is the same key.
            return projectName + "::" + moduleName;
        }

        /// <summary>
        /// True when both lists hold the same set of referenced project scopes.
        /// </summary>
        private static bool ReferencedProjectsUnchanged(List<VBAProjectScope> previous, List<VBAProjectScope> current)
        {
            // A missing snapshot, such as on entries stored without one, always counts as changed.
            if (previous == null || current == null)
            {
                return false;
            }

            if (previous.Count != current.Count)
            {
                return false;
            }

            // Scopes are compared as object references by default, so a rebuilt scope with the
            // same name counts as a different project.
            var previousSet = new HashSet<VBAProjectScope>(previous);
            foreach (var scope in current)
            {
                if (!previousSet.Contains(scope))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates that every symbol the cached module binding resolved from another module
        /// of the same project still lives in that project's current scope for that module.
        /// </summary>
        private static bool DependenciesUnchanged(
            VBAModuleSemanticModel cachedModel,
            VBAModuleScope ownScope,
            VBAProjectScope currentProjectScope)
        {
            foreach (var reference in cachedModel.References)
            {
                // A symbol with no declaring scope, or one outside any module, is treated like a
                // symbol owned by this module and is not checked.
                var owningModuleScope = FindEnclosingModuleScope(reference.Symbol?.DeclaringScope);
                if (owningModuleScope == null || ReferenceEquals(owningModuleScope, ownScope))
                {
                    continue; // self-owned symbol
                }

                // Symbols from a different module are only safe if they live in this project's
                // current scope for that module (not a stale instance from a previous bind).
                if (owningModuleScope.Parent is VBAProjectScope owningProject
                    && owningProject.Name.Equals(currentProjectScope.Name, StringComparison.OrdinalIgnoreCase)
                    && !ReferenceEquals(currentProjectScope.FindModule(owningModuleScope.Name), owningModuleScope))
                {
                    return false;
                }
            }

            return true;
        }

        private static VBAModuleScope FindEnclosingModuleScope(VBAScope scope)
        {
            // Walks outward through parent scopes and yields null when no module scope encloses
            // the start.
            while (scope != null && !(scope is VBAModuleScope))
            {
                scope = scope.Parent;
            }

            return scope as VBAModuleScope;
        }

        private static bool SameModuleNameSet(IEnumerable<string> a, IEnumerable<string> b)
        {
            var sa = new HashSet<string>(a, StringComparer.OrdinalIgnoreCase);
            var sb = new HashSet<string>(b, StringComparer.OrdinalIgnoreCase);
            // Sets ignore case, so renaming a module only by its casing is not seen as a change in
            // the name set.
            return sa.SetEquals(sb);
        }

        /// <summary>
        /// Snapshots a project's modules and builds a name → SourceCodeHash dictionary.
        /// </summary>
        private static Dictionary<string, string> ComputeFingerprint(VBAProject project)
        {
            List<VBACodeModule> modules;
            lock (project.Modules)
            {
                modules = new List<VBACodeModule>(project.Modules);
            }

            var result = new Dictionary<string, string>(modules.Count, StringComparer.OrdinalIgnoreCase);
            foreach (var m in modules)
            {
                // If two modules differ only in casing, the later one overwrites the earlier
                // entry.
                result[m.Name] = m.SourceCodeHash;
            }

            return result;
        }

        /// <summary>
        /// Returns true when two fingerprint dictionaries are identical (same keys and same values).
        /// </summary>
        private static bool FingerprintsEqual(Dictionary<string, string> a, Dictionary<string, string> b)
        {
            // Comparing counts first, then checking each key of a in b, proves the key sets are
            // equal.
            if (a.Count != b.Count)
            {
                return false;
            }

            foreach (var kv in a)
            {
                if (!b.TryGetValue(kv.Key, out string otherValue)
                    || !string.Equals(otherValue, kv.Value, StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps the declaration-bound scope and its public-surface fingerprint per module;
        /// SemanticModel is set only once statement binding and data flow have run.
        /// </summary>
        private sealed class ModuleCacheEntry
        {
            public string SourceCodeHash;
            public string PublicSurfaceFingerprint;
            public VBAModuleScope Scope;
            public VBAModuleSemanticModel SemanticModel;
            // Project scopes referenced by the project model when this entry was bound.
            public List<VBAProjectScope> ReferencedProjectsSnapshot;
        }
    }
}
