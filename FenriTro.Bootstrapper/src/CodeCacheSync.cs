using System;
using System.Collections.Generic;
using System.Linq;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration;
using FenriTro.WorkspaceModel;
using LanneVel.Core;
using LanneVel.SemanticAnalysis;

namespace FenriTro.Bootstrapper
{
    /// <summary>
    /// Keeps one VBACodeCache in step with the host's modules through the event translator, and
    /// logs the diagnostics of a project after each change to it.
    /// </summary>
    internal sealed class CodeCacheSync
    {
        private readonly IHostAdapter _adapter;
        private readonly ILogger _logger;
        private readonly VBASemanticAnalyzer _analyzer;

        public CodeCacheSync(IHostAdapter adapter, ILogger logger)
        {
            _adapter = adapter;
            _logger = logger;
            _analyzer = VBASemanticAnalyzerFactory.CreateForCache(Cache);
        }

        public VBACodeCache Cache { get; } = new VBACodeCache();

        /// <summary>
        /// Loads the add-in projects' modules first, as add-in modules, since an unchanged module is
        /// not stored again; then every readable project.
        /// </summary>
        public void LoadAll()
        {
            var addInModules = _adapter.GetAddInModuleSnapshots();
            foreach (var snapshot in addInModules)
            {
                Update(snapshot, isFromAddin: true);
            }

            foreach (var projectId in _adapter.GetProjectIds())
            {
                LoadProject(projectId, addInModules);
            }
        }

        public void Attach(IHostEventTranslator translator)
        {
            translator.ProjectAdded += (s, e) => LoadProject(e.ProjectId);
            translator.ProjectRemoved += (s, e) => Cache.RemoveProject(e.ProjectId);
            translator.ModuleRemoved += (s, e) =>
            {
                Cache.RemoveModule(e.ProjectId, e.ModuleName);
                Analyse(e.ProjectId);
            };
            translator.ModuleChanged += (s, e) =>
            {
                // A module just loaded with its new project comes back unchanged: no new analysis.
                var snapshot = e.Snapshot ?? _adapter.GetModuleSnapshot(e.ProjectId, e.ModuleName);
                if (snapshot != null && Update(snapshot))
                {
                    Analyse(e.ProjectId);
                }
            };
        }

        /// <summary>
        /// Loads a project as add-in modules when the add-in module snapshots, read anew unless
        /// given, name it.
        /// </summary>
        private void LoadProject(string projectId, IReadOnlyList<IDocumentSnapshot> addInModules = null)
        {
            var isFromAddin = (addInModules ?? _adapter.GetAddInModuleSnapshots()).Any(s => string.Equals(s.ProjectId, projectId, StringComparison.OrdinalIgnoreCase));
            foreach (var snapshot in _adapter.GetModuleSnapshots(projectId))
            {
                Update(snapshot, isFromAddin);
            }

            Analyse(projectId);
        }

        /// <summary>
        /// A full parse, since statement binding skips a tree left stale by an incremental one.
        /// Returns false when the text was unchanged, so the cache kept its entry. A module already
        /// cached keeps its add-in mark.
        /// </summary>
        private bool Update(IDocumentSnapshot snapshot, bool isFromAddin = false)
        {
            var before = Cache.GetModule(snapshot.ProjectId, snapshot.ModuleName);
            return Cache.AddOrUpdateModule(snapshot.ProjectId, snapshot.ModuleName, snapshot.Content, MapModuleType(snapshot.ModuleKind), before?.IsFromAddin ?? isFromAddin, forceFullParse: true) != before;
        }

        private void Analyse(string projectId)
        {
            if (Cache.GetProject(projectId) == null)
            {
                return;
            }

            var count = 0;
            foreach (var module in _analyzer.AnalyzeProject(projectId).Modules)
            {
                foreach (var diagnostic in module.Value.Diagnostics)
                {
                    count++;
                    _logger.Log(LogLevel.Info, $"Diagnostic {projectId}.{module.Key}({diagnostic.Line},{diagnostic.Column}) {diagnostic.Code}: {diagnostic.Message}");
                }
            }

            _logger.Log(LogLevel.Info, $"Analysed {projectId}: {count} diagnostic(s).");
        }

        private static VBAModuleType MapModuleType(ModuleKind kind) => kind switch
        {
            ModuleKind.Class => VBAModuleType.ClassModule,
            ModuleKind.UserForm => VBAModuleType.FormModule,
            ModuleKind.Document => VBAModuleType.DocumentModule,
            _ => VBAModuleType.StandardModule,
        };
    }
}
