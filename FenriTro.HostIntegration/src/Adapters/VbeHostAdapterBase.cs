/*
 * Wraps a VBA editor (VBE) COM object behind IHostAdapter. Connect asks the derived class to
 * extract the VBE from a host application object, wraps it in a SafeVbe, and keeps a separate
 * object for sending keystrokes. Once connected, the enumeration and write methods walk the
 * project, component and code module wrappers by 1-based index and dispose each wrapper when its
 * scope ends. Those methods throw when the adapter is disposed or disconnected, whereas the
 * active-pane, navigation and keystroke helpers log and return a neutral value such as false,
 * null, zero or 1. Calls must follow the order Connect, then queries, then Disconnect or Dispose;
 * a second Connect without a Disconnect in between is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;
using FenriTro.SafeCom.Wrappers;
using FenriTro.WorkspaceModel;

namespace FenriTro.HostIntegration.Adapters
{
    /// <summary>
    /// Base class for all VBA host adapters. Uses distilled SafeCom wrappers internally.
    /// </summary>
    public abstract class VbeHostAdapterBase : IHostAdapter
    {
        /// <summary>
        /// Required guard, consulted through EnsureComThread before COM work; only this dependency
        /// is null-checked, while the tracker, logger and beep interceptor may be null and are then
        /// skipped.
        /// </summary>
        private readonly IComGuard _comGuard;
        private readonly ILeakTracker? _leakTracker;
        /// <summary>
        /// Protected so derived adapters can log; most uses here go through ?. so a null logger
        /// just drops the message.
        /// </summary>
        protected readonly ILogger? _logger;
        private readonly IBeepInterceptor? _beepInterceptor;

        /// <summary>
        /// Non-null only after a successful Connect; Disconnect disposes it and clears it and
        /// _application in one step.
        /// </summary>
        private SafeVbe? _vbe;
        /// <summary>
        /// Object that receives SendKeys, chosen by ResolveApplicationForSendKeys during Connect,
        /// so it may differ from the object passed to Connect or be null.
        /// </summary>
        private object? _application;
        /// <summary>
        /// Set only by Dispose(bool) and never reset; ThrowIfDisposed and IsConnected both read it.
        /// </summary>
        private bool _disposed;

        /// <summary>The VBE type which this adapter manages.</summary>
        public HostType HostType { get; }

        /// <inheritdoc />
        public bool IsConnected => !_disposed && _vbe != null && _vbe.IsConnected;

        /// <summary>
        /// How long to suppress beep sounds after command bar control
        /// execution. Short duration to avoid suppressing unrelated beeps.
        /// </summary>
        private const int BeepSuppressionMs = 100;

        /// <summary>
        /// HostType is stored as given and, in this class, appears only in log and exception text.
        /// </summary>
        protected VbeHostAdapterBase(
            HostType hostType,
            IComGuard comGuard,
            ILeakTracker? leakTracker,
            ILogger? logger,
            IBeepInterceptor? beepInterceptor = null)
        {
            HostType = hostType;
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
            _leakTracker = leakTracker;
            _logger = logger;
            _beepInterceptor = beepInterceptor;
        }

        /// <summary>
        /// Extracts the actual VBE object from the host-specific COM application object.
        /// Each adapter knows its own way to get from Application → VBE.
        /// </summary>
        protected abstract object? ExtractVbe(object application);

        /// <summary>
        /// Resolves the object on which <see cref="TrySendApplicationKeys"/> should invoke
        /// <c>SendKeys</c>. Defaults to the connected application object.
        /// Derived adapters may override this to return a different target object.
        /// </summary>
        protected virtual object? ResolveApplicationForSendKeys(object? application, object vbeObject) => application;

        /// <inheritdoc />
        public void Connect(object application)
        {
            // Checks run in this order: disposed, null argument, thread, then already-connected,
            // so the thread check happens before any COM object is touched.
            ThrowIfDisposed();
            if (application == null) throw new ArgumentNullException(nameof(application));

            EnsureComThread();

            // A live _vbe means an earlier Connect succeeded; requiring Disconnect first means the
            // old SafeVbe gets disposed instead of being overwritten.
            if (_vbe != null)
                throw new InvalidOperationException($"Adapter is already connected to {HostType}. Disconnect first.");

            try
            {
                // An override returning null, rather than throwing, is turned into a
                // ComAccessException here.
                var vbeObject = ExtractVbe(application);
                if (vbeObject == null)
                    throw new ComAccessException($"Failed to extract VBE from {HostType} application object.")
                        { Operation = "Connect" };

                // If wrapping throws, _vbe stays null and the adapter remains disconnected.
                _vbe = new SafeVbe(vbeObject, _comGuard, _leakTracker, _logger);
                _application = ResolveApplicationForSendKeys(application, vbeObject);
                _logger?.Log(LogLevel.Info, $"Host adapter connected to {HostType}.");
            }
            catch (ComAccessException)
            {
                // Exceptions already of this type, including the one raised above, are rethrown
                // unchanged so the general handler below does not wrap them a second time.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an exception thrown inside an ExtractVbe override,
                // becomes a ComAccessException tagged Connect, with the original kept as the inner
                // exception.
                throw new ComAccessException($"Failed to connect to {HostType} host.", ex)
                    { Operation = "Connect" };
            }
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            // On a never-connected or already-disconnected adapter this does nothing beyond the
            // disposed check; Dispose(bool) relies on that by calling it before it sets _disposed.
            ThrowIfDisposed();

            if (_vbe != null)
            {
                // The SafeVbe is disposed before the fields are cleared. Afterwards IsConnected is
                // false, so the query helpers fall back to their neutral results.
                _vbe.Dispose();
                _vbe = null;
                _application = null;
                _logger?.Log(LogLevel.Info, $"Host adapter disconnected from {HostType}.");
            }
        }

        /// <inheritdoc />
        public IReadOnlyList<string> GetProjectIds()
        {
            // Because the disposal check comes first, a disposed adapter reports
            // ObjectDisposedException rather than a not-connected error.
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            var ids = new List<string>();
            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var count = projects.Count;
            // The loop runs from 1 to Count inclusive, matching the 1-based VBA collection; an
            // empty collection has Count 0 and gives an empty list.
            for (var i = 1; i <= count; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                // Protected projects are left out, so the list can be shorter than Count; the
                // names keep the host's own spelling.
                if (!proj.IsProtected)
                    ids.Add(proj.Name);
            }

            return ids.AsReadOnly();
        }

        /// <inheritdoc />
        public IReadOnlyList<IDocumentSnapshot> GetModuleSnapshots(string projectId)
        {
            // The null check comes before the disposal check, so a null projectId throws
            // ArgumentNullException even on a disposed adapter.
            if (projectId == null) throw new ArgumentNullException(nameof(projectId));
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            var snapshots = new List<IDocumentSnapshot>();

            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var projCount = projects.Count;
            for (var i = 1; i <= projCount; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                // Project names are compared ignoring case and the first match wins; the loop
                // breaks after it whether or not it could be read.
                if (!string.Equals(proj.Name, projectId, StringComparison.OrdinalIgnoreCase))
                    continue;

                // A protected match gives an empty list plus a warning, which is the same result
                // as an unknown name except for the log entry.
                if (proj.IsProtected)
                {
                    _logger?.Log(LogLevel.Warning, $"Project '{projectId}' is protected. Cannot read modules.");
                    break;
                }

                using var components = proj.GetVBComponents(_leakTracker);
                var compCount = components.Count;
                for (var j = 1; j <= compCount; j++)
                {
                    using var comp = components.GetComponent(j, _leakTracker);
                    var modName = comp.Name;
                    var kind = MapComponentType(comp.ComponentType);

                    string content;
                    // The code module wrapper lives only for the read, so it is released before
                    // the snapshot is built and before the next component is fetched.
                    using (var codeModule = comp.GetCodeModule(_leakTracker))
                    {
                        content = codeModule.GetAllCode();
                    }

                    // Use projectId.moduleName as GUID to guarantee uniqueness
                    var guid = projectId + "." + modName;

                    // The id uses the caller's projectId spelling, not proj.Name: asking for
                    // "vbaproject" when the host says "VBAProject" gives "vbaproject.Module1" for
                    // Module1. Version is always 1 and readAt is the UTC read time.
                    var snapshot = new DocumentSnapshot(
                        guid: guid,
                        projectId: projectId,
                        version: 1,
                        content: content,
                        moduleName: modName,
                        moduleKind: kind,
                        readAt: DateTimeOffset.UtcNow);

                    snapshots.Add(snapshot);
                }

                // Reaching here means the matching project was read in full; later projects are
                // not visited.
                break; // found the project
            }

            return snapshots.AsReadOnly();
        }

        /// <inheritdoc />
        public IReadOnlyList<string> GetModuleNames(string projectId)
        {
            // Unlike GetModuleSnapshots, this reads only component names and opens no code
            // modules; a protected project gives an empty list with no log entry.
            if (projectId == null) throw new ArgumentNullException(nameof(projectId));
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            var names = new List<string>();
            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var count = projects.Count;
            for (var i = 1; i <= count; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                if (!string.Equals(proj.Name, projectId, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (proj.IsProtected)
                    break;

                using var components = proj.GetVBComponents(_leakTracker);
                var compCount = components.Count;
                for (var j = 1; j <= compCount; j++)
                {
                    using var comp = components.GetComponent(j, _leakTracker);
                    names.Add(comp.Name);
                }

                break;
            }

            return names.AsReadOnly();
        }

        /// <inheritdoc />
        public IDocumentSnapshot? GetModuleSnapshot(string projectId, string moduleName)
        {
            // Returns null in three cases, none of them logged: no project with that name, a
            // protected project, or no component with that name.
            if (projectId == null) throw new ArgumentNullException(nameof(projectId));
            if (moduleName == null) throw new ArgumentNullException(nameof(moduleName));
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var count = projects.Count;
            for (var i = 1; i <= count; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                if (!string.Equals(proj.Name, projectId, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (proj.IsProtected)
                    return null;

                using var components = proj.GetVBComponents(_leakTracker);
                var compCount = components.Count;
                for (var j = 1; j <= compCount; j++)
                {
                    using var comp = components.GetComponent(j, _leakTracker);
                    // Module names are also compared ignoring case, and the first matching
                    // component is returned.
                    if (!string.Equals(comp.Name, moduleName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    var kind = MapComponentType(comp.ComponentType);
                    string content;
                    using (var codeModule = comp.GetCodeModule(_leakTracker))
                    {
                        content = codeModule.GetAllCode();
                    }

                    // Both the id and moduleName use the caller's spelling, so asking for
                    // "module1" labels the component differently in case from the name
                    // GetModuleSnapshots reports.
                    return new DocumentSnapshot(
                        guid: projectId + "." + moduleName,
                        projectId: projectId,
                        version: 1,
                        content: content,
                        moduleName: moduleName,
                        moduleKind: kind,
                        readAt: DateTimeOffset.UtcNow);
                }

                // The project matched but no component did; the search ends here without looking
                // at any later project.
                return null;
            }

            return null;
        }

        /// <inheritdoc />
        public IReadOnlyList<IDocumentSnapshot> GetAddInModuleSnapshots()
        {
            // Takes no project id and collects every readable module from each project flagged
            // IsAddIn, skipping any project it cannot read instead of failing.
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            var snapshots = new List<IDocumentSnapshot>();

            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var projCount = projects.Count;
            for (var i = 1; i <= projCount; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                // IsAddIn is checked before the name, so a project that is not an add-in never has
                // its name fetched.
                if (!proj.IsAddIn)
                    continue;

                string projName;
                try
                {
                    // An add-in whose name cannot be read is skipped without a log entry, since
                    // there is no name for ids or messages.
                    projName = proj.Name;
                }
                catch (ComAccessException)
                {
                    continue;
                }

                if (proj.IsProtected)
                {
                    _logger?.Log(LogLevel.Warning, $"Add-in project '{projName}' is protected and cannot be read.");
                    continue;
                }

                // A failure anywhere in the component loop is logged and the next project is
                // tried. Snapshots already added for this project stay in the result, so a project
                // can be only partly represented.
                try
                {
                    using var components = proj.GetVBComponents(_leakTracker);
                    var compCount = components.Count;
                    for (var j = 1; j <= compCount; j++)
                    {
                        using var comp = components.GetComponent(j, _leakTracker);
                        var modName = comp.Name;
                        var kind = MapComponentType(comp.ComponentType);

                        string content;
                        using (var codeModule = comp.GetCodeModule(_leakTracker))
                        {
                            content = codeModule.GetAllCode();
                        }

                        // Prefix with the project name to ensure uniqueness across add-in projects
                        var guid = $"{projName}.{modName}";

                        // Here projectId is the host's project name, unlike in GetModuleSnapshots,
                        // because the caller supplies no id.
                        var snapshot = new DocumentSnapshot(
                            guid: guid,
                            projectId: projName,
                            version: 1,
                            content: content,
                            moduleName: modName,
                            moduleKind: kind,
                            readAt: DateTimeOffset.UtcNow);

                        snapshots.Add(snapshot);
                    }
                }
                catch (Exception ex)
                {
                    _logger?.Log(LogLevel.Warning, $"Add-in project '{projName}' could not be read.", ex);
                }
            }

            return snapshots.AsReadOnly();
        }

        /// <inheritdoc />
        public void WriteModuleContent(string projectId, string moduleName, string content)
        {
            // Unlike the readers, this throws ComAccessException for a protected project, a
            // missing module or an unknown project, so the caller learns that nothing was written.
            if (projectId == null) throw new ArgumentNullException(nameof(projectId));
            if (moduleName == null) throw new ArgumentNullException(nameof(moduleName));
            if (content == null) throw new ArgumentNullException(nameof(content));
            ThrowIfDisposed();
            EnsureConnected();
            EnsureComThread();

            // The timing scope covers both the lookup and the write; its detail text comes from a
            // callback, e.g. " (doc=P.Module1, chars=42)".
            using var _ = _logger.TimeOperation(LogLevel.Info, "WriteModuleContent",
                () => $" (doc={projectId}.{moduleName}, chars={content.Length})");
            using var projects = _vbe!.GetVBProjects(_leakTracker);
            var count = projects.Count;
            for (var i = 1; i <= count; i++)
            {
                using var proj = projects.GetProject(i, _leakTracker);
                if (!string.Equals(proj.Name, projectId, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (proj.IsProtected)
                    throw new ComAccessException($"Cannot write to protected project '{projectId}'.")
                        { Operation = "WriteModuleContent" };

                using var components = proj.GetVBComponents(_leakTracker);
                // The component is looked up by name through the collection wrapper, not by the
                // readers' index scan, and a null result is treated as a missing module.
                using var comp = components.GetComponent(moduleName, _leakTracker);
                if (comp == null)
                    throw new ComAccessException($"Module '{moduleName}' not found in project '{projectId}'.")
                        { Operation = "WriteModuleContent" };

                using var codeModule = comp.GetCodeModule(_leakTracker);
                // The whole module text is replaced in a single call, with the content passed
                // exactly as given.
                codeModule.ReplaceAllCode(content);

                _logger?.Log(LogLevel.Info, $"Written content to {projectId}.{moduleName} ({content.Length} chars).");
                // Only the first case-insensitive project match is written; returning here skips
                // the not-found throw below.
                return;
            }

            throw new ComAccessException($"Project '{projectId}' not found.")
                { Operation = "WriteModuleContent" };
        }

        /// <summary>Maps VBComponent.Type to ModuleKind.</summary>
        public static ModuleKind MapComponentType(int componentType)
        {
            // vbext_ct_StdModule=1, vbext_ct_ClassModule=2, vbext_ct_MSForm=3,
            // vbext_ct_Document=100; anything else maps to a standard module.
            return componentType switch
            {
                1 => ModuleKind.Standard,
                2 => ModuleKind.Class,
                3 => ModuleKind.UserForm,
                100 => ModuleKind.Document,
                _ => ModuleKind.Standard,
            };
        }

        /// <inheritdoc />
        public bool IsVbeWindowVisible()
        {
            // Being disconnected, disposed or hitting a COM failure all read as hidden, so callers
            // cannot tell them apart; only the failure is logged.
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                return _vbe!.IsMainWindowVisible();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"IsVbeWindowVisible failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public IntPtr GetVbeMainWindowHandle()
        {
            // IntPtr.Zero comes back both when disconnected and when the lookup throws, so callers
            // must test for it before using the handle.
            if (!IsConnected) return IntPtr.Zero;
            EnsureComThread();
            try
            {
                return _vbe!.GetMainWindowHandle();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetVbeMainWindowHandle failed for host {HostType}: {ex.Message}", ex);
                return IntPtr.Zero;
            }
        }

        /// <inheritdoc />
        public string? GetActiveComponentId()
        {
            // Being disconnected logs only at Debug level, while a COM failure logs a Warning;
            // both return null.
            if (!IsConnected)
            {
                _logger?.Log(LogLevel.Debug,
                    $"GetActiveComponentId: adapter not connected for host {HostType}.");
                return null;
            }
            EnsureComThread();
            try
            {
                return _vbe!.GetActiveComponentId();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveComponentId failed for host {HostType}: {ex.Message}", ex);
                return null;
            }
        }

        /// <inheritdoc />
        public int GetActiveCodePaneTopLine()
        {
            if (!IsConnected)
            {
                _logger?.Log(LogLevel.Debug,
                    $"GetActiveCodePaneTopLine: adapter not connected for host {HostType}.");
                // The fallback is 1 because code pane lines are numbered from 1, so the value is
                // still a valid line number.
                return 1;
            }
            EnsureComThread();
            try
            {
                return _vbe!.GetActiveCodePaneTopLine();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveCodePaneTopLine failed for host {HostType}: {ex.Message}", ex);
                return 1;
            }
        }

        /// <inheritdoc />
        public IntPtr GetActiveCodePaneWindowHandle()
        {
            if (!IsConnected)
            {
                _logger?.Log(LogLevel.Debug,
                    $"GetActiveCodePaneWindowHandle: adapter not connected for host {HostType}.");
                return IntPtr.Zero;
            }
            EnsureComThread();
            try
            {
                return _vbe!.GetActiveCodePaneWindowHandle();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveCodePaneWindowHandle failed for host {HostType}: {ex.Message}", ex);
                return IntPtr.Zero;
            }
        }

        /// <inheritdoc />
        public int GetActiveCodePaneCountOfVisibleLines()
        {
            if (!IsConnected)
            {
                _logger?.Log(LogLevel.Debug,
                    $"GetActiveCodePaneCountOfVisibleLines: adapter not connected for host {HostType}.");
                // Returns 0 both when disconnected and when the call throws.
                return 0;
            }
            EnsureComThread();
            try
            {
                return _vbe!.GetActiveCodePaneCountOfVisibleLines();
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveCodePaneCountOfVisibleLines failed for host {HostType}: {ex.Message}", ex);
                return 0;
            }
        }

        /// <inheritdoc />
        public bool TryGetActiveCodePaneSelection(
            out int startLine, out int startColumn, out int endLine, out int endColumn)
        {
            // The outputs are zeroed first so every early false return leaves defined values; once
            // TryGetSelection runs, they hold whatever it assigned, even if it returns false.
            startLine = startColumn = endLine = endColumn = 0;
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                // Having no active code pane gives a plain false, not a logged failure.
                if (pane == null) return false;
                return pane.TryGetSelection(out startLine, out startColumn, out endLine, out endColumn);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryGetActiveCodePaneSelection failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public string? GetActiveModuleLine(int line)
        {
            // A null result covers four cases: no connection, no active pane, a pane without a
            // module, and any COM error.
            if (!IsConnected) return null;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null) return null;
                using var module = pane.GetCodeModule(_leakTracker);
                return module?.GetLine(line);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveModuleLine failed for host {HostType}: {ex.Message}", ex);
                return null;
            }
        }

        /// <inheritdoc />
        public string[]? GetActiveModuleLines(int startLine, int count)
        {
            // Reads count lines from startLine in one call to the module wrapper; it returns null
            // in the same cases as GetActiveModuleLine.
            if (!IsConnected) return null;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null) return null;
                using var module = pane.GetCodeModule(_leakTracker);
                return module?.GetLines(startLine, count);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetActiveModuleLines failed for host {HostType}: {ex.Message}", ex);
                return null;
            }
        }

        /// <inheritdoc />
        public bool TryReplaceActiveModuleLine(int line, string text)
        {
            // The result is the wrapper's own success flag, so false can come from a refused
            // replacement with no exception and no log entry.
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null) return false;
                using var module = pane.GetCodeModule(_leakTracker);
                return module != null && module.TryReplaceLine(line, text);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryReplaceActiveModuleLine failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public bool TryInsertActiveModuleLines(int line, string text)
        {
            // InsertLines returns nothing here, so true only means it returned without throwing.
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null) return false;
                using var module = pane.GetCodeModule(_leakTracker);
                if (module == null) return false;
                module.InsertLines(line, text);
                return true;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryInsertActiveModuleLines failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public bool TrySetActiveCodePaneSelection(int line, int column)
        {
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null) return false;
                // Start and end are the same point, which places the caret at line and column with
                // nothing selected; the values are not clamped in this method.
                pane.SetSelection(line, column, line, column);
                return true;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TrySetActiveCodePaneSelection failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public bool TryGetActiveCursorLocation(
            out string? projectId,
            out string? moduleName,
            out string? procedureName,
            out string? lineText,
            out int line,
            out int column)
        {
            // The outputs are reset up front and again in the catch, because
            // TryGetComponentIdentity may already have filled projectId and moduleName before a
            // later call throws.
            projectId = moduleName = procedureName = lineText = null;
            line = column = 0;
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var pane = _vbe!.GetActiveCodePane(_leakTracker);
                if (pane == null)
                {
                    _logger?.Log(LogLevel.Debug, "TryGetActiveCursorLocation: no active code pane.");
                    return false;
                }

                // Only the selection start is kept and the end is discarded, so for a multi-line
                // selection the location is where the selection begins.
                if (!pane.TryGetSelection(out var l, out var c, out _, out _))
                {
                    _logger?.Log(LogLevel.Debug,
                        "TryGetActiveCursorLocation: could not read the code pane selection.");
                    return false;
                }

                using var module = pane.GetCodeModule(_leakTracker);
                if (module == null)
                {
                    _logger?.Log(LogLevel.Debug, "TryGetActiveCursorLocation: active pane has no code module.");
                    return false;
                }

                // The identity is resolved from the code module behind the pane, so it names the
                // module shown in that pane.
                if (!module.TryGetComponentIdentity(out projectId, out moduleName))
                {
                    _logger?.Log(LogLevel.Debug,
                        "TryGetActiveCursorLocation: could not resolve project/module identity.");
                    return false;
                }

                // Line and column are copied to the outputs only at this final step, so a false
                // result never reports a partial position.
                procedureName = module.GetProcedureName(l);
                lineText = module.GetLine(l);
                line = l;
                column = c;
                return true;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryGetActiveCursorLocation failed for host {HostType}: {ex.Message}", ex);
                projectId = moduleName = procedureName = lineText = null;
                line = column = 0;
                return false;
            }
        }

        /// <inheritdoc />
        public bool TryNavigateTo(string projectId, string moduleName, int line, int column)
        {
            // Null or empty names fail before any COM access. A project or module that no longer
            // exists logs at Info and returns false instead of throwing.
            if (string.IsNullOrEmpty(projectId) || string.IsNullOrEmpty(moduleName)) return false;
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                using var projects = _vbe!.GetVBProjects(_leakTracker);
                var count = projects.Count;
                for (var i = 1; i <= count; i++)
                {
                    using var proj = projects.GetProject(i, _leakTracker);
                    if (!string.Equals(proj.Name, projectId, StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (proj.IsProtected)
                    {
                        _logger?.Log(LogLevel.Warning,
                            $"TryNavigateTo: project '{projectId}' is protected – cannot navigate.");
                        return false;
                    }

                    using var components = proj.GetVBComponents(_leakTracker);
                    using var comp = components.GetComponent(moduleName, _leakTracker);
                    if (comp == null)
                    {
                        _logger?.Log(LogLevel.Info,
                            $"TryNavigateTo: module '{projectId}.{moduleName}' no longer exists.");
                        return false;
                    }

                    using var module = comp.GetCodeModule(_leakTracker);
                    // A component without a code module or pane leaves module or pane null, and
                    // navigation ends with false.
                    using var pane = module?.GetCodePane(_leakTracker);
                    if (pane == null) return false;

                    var totalLines = module!.CountOfLines;
                    var targetLine = Math.Max(1, Math.Min(line, Math.Max(1, totalLines)));
                    var targetColumn = Math.Max(1, column);

                    pane.Show();
                    pane.SetSelection(targetLine, targetColumn, targetLine, targetColumn);

                    // Scrolls so the target sits about mid-view: with 40 visible lines and target
                    // 120 the top line becomes 100, while target 10 floors to 1. The TrySetTopLine
                    // result is ignored, so true means the caret was placed even if scrolling was
                    // refused.
                    var visible = pane.GetCountOfVisibleLines();
                    var top = Math.Max(1, targetLine - Math.Max(0, visible / 2));
                    pane.TrySetTopLine(top);
                    return true;
                }

                _logger?.Log(LogLevel.Info, $"TryNavigateTo: project '{projectId}' not found.");
                return false;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryNavigateTo({projectId}.{moduleName}, line {line}) failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public bool TryExecuteVbeCommandBarControl(int controlId)
        {
            if (!IsConnected) return false;
            EnsureComThread();
            try
            {
                // Suppression is armed before the command runs, so a beep raised during its
                // execution falls inside the window; it is skipped when no interceptor was given.
                _beepInterceptor?.SuppressBeep(BeepSuppressionMs);

                return _vbe!.TryExecuteCommandBarControl(controlId);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"TryExecuteVbeCommandBarControl({controlId}) failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <inheritdoc />
        public object? GetVbeComObject()
        {
            // Returns null when disconnected or when reading Target throws; otherwise it returns
            // the object held by the SafeVbe.
            if (!IsConnected) return null;
            try
            {
                return _vbe!.Target;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Warning,
                    $"GetVbeComObject failed for host {HostType}: {ex.Message}", ex);
                return null;
            }
        }

        /// <inheritdoc />
        public bool TrySendApplicationKeys(string keys)
        {
            // Empty keys or a missing send-keys target return false without any log entry;
            // _application is null when ResolveApplicationForSendKeys returned null during
            // Connect.
            if (string.IsNullOrEmpty(keys)) return false;
            if (!IsConnected || _application == null) return false;

            try
            {
                // Call the host application's own SendKeys method, passing keys and Wait=True.
                var type = _application.GetType();
                // Reflection binds by name at run time, so any host object with a public SendKeys
                // member works without a typed interop reference.
                type.InvokeMember(
                    "SendKeys",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null, _application, new object[] { keys, true });
                return true;
            }
            catch (Exception ex) when (IsUnknownMemberException(ex))
            {
                // The application does not expose SendKeys; try Application.DoCmd.SendKeys
                // via late binding once before giving up.
                try
                {
                    var type = _application.GetType();
                    // DoCmd is read as a property and SendKeys is then called on the object it
                    // returns, with the same two arguments; a null DoCmd ends with false and no
                    // log entry.
                    var doCmdObj = type.InvokeMember(
                        "DoCmd",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null, _application, null);
                    if (doCmdObj == null) return false;
                    var doCmdType = doCmdObj.GetType();
                    doCmdType.InvokeMember(
                        "SendKeys",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                        null, doCmdObj, new object[] { keys, true });
                    return true;
                }
                catch (Exception inner)
                {
                    // Only this inner failure is logged; the unknown-member exception from the
                    // first attempt is dropped.
                    _logger?.Log(LogLevel.Warning,
                        $"TrySendApplicationKeys: both Application.SendKeys and DoCmd.SendKeys failed for host {HostType}: {inner.Message}",
                        inner);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any other failure of the first call is logged and not retried through DoCmd.
                _logger?.Log(LogLevel.Warning,
                    $"TrySendApplicationKeys failed for host {HostType}: {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Decides whether the DoCmd fallback is tried: a COM unknown-name error or a
        /// MissingMethodException counts, wherever it sits in the InnerException chain.
        /// </summary>
        private static bool IsUnknownMemberException(Exception ex)
        {
            // DISP_E_UNKNOWNNAME = 0x80020006 → COMException.ErrorCode == -2147352570.
            if (ex is COMException com && com.ErrorCode == unchecked((int)0x80020006))
                return true;
            if (ex is MissingMethodException)
                return true;
            // The recursion walks the chain until it finds a match or a null inner exception, so a
            // wrapper around an unknown-name error still matches.
            return ex.InnerException != null && IsUnknownMemberException(ex.InnerException);
        }

        /// <summary>
        /// Used by the enumeration and write methods, which throw; the active-pane helpers test
        /// IsConnected themselves and return fallbacks.
        /// </summary>
        private void EnsureConnected()
        {
            if (!IsConnected)
                throw new InvalidOperationException($"Host adapter is not connected to {HostType}. Call Connect() first.");
        }

        /// <summary>
        /// What happens off the expected thread is up to the guard; this method only calls it
        /// before COM work.
        /// </summary>
        private void EnsureComThread()
        {
            _comGuard.EnsureStaThread();
        }

        /// <summary>
        /// Uses the runtime type name, so the exception names the concrete adapter subclass.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Dispose(true) runs first; finalization is then suppressed so the finalizer does not
            // run Dispose again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls return at once because of _disposed. On the disposing path Disconnect runs
        /// before the flag is set, since Disconnect throws once _disposed is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                Disconnect();
            }

            _disposed = true;
        }

        /// <summary>
        /// The finalizer path skips Disconnect and only marks the adapter disposed, leaving the
        /// SafeVbe untouched.
        /// </summary>
        ~VbeHostAdapterBase()
        {
            Dispose(false);
        }
    }
}
