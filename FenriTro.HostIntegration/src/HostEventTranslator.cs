/*
 * Polls a host adapter on a timer and turns the differences between successive readings of its
 * projects, modules, editor window visibility and active module into .NET events. StartListening
 * creates the timer. Each tick runs either on the timer thread or is posted to the supplied
 * SynchronizationContext, and ExecutePollWork lets only one tick run at a time. The first
 * connected tick records a baseline in TakeSnapshot without raising project or module events.
 * Later ticks go through DetectChanges, which compares against that baseline, raises the matching
 * events and replaces the stored state. The poll period is retuned each tick: fast while the
 * editor is visible and active, slow once it is hidden or idle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using FenriTro.Diagnostics;
using FenriTro.WorkspaceModel;

namespace FenriTro.HostIntegration
{
    /// <summary>
    /// Translates host-specific VBE/Excel state into platform-agnostic domain events.
    /// All operations are defensive against COM proxy failures.
    /// </summary>
    /// <remarks>
    /// Polling path: compares project/module lists, VBE visibility, the active component
    /// and the active module's content hash, and raises domain events when differences are detected.
    /// </remarks>
    public sealed class HostEventTranslator : IHostEventTranslator
    {
        /// <summary>
        /// Taken only by StartListening and StopListening; overlapping poll work is kept apart by
        /// the _polling flag instead.
        /// </summary>
        private readonly object _gate = new object();
        private readonly IHostAdapter _adapter;
        private readonly ILogger _logger;
        /// <summary>
        /// Optional context that ticks are posted to, so adapter calls run on that context's
        /// thread; when null, they run on the timer's thread-pool thread.
        /// </summary>
        private readonly SynchronizationContext _staContext;
        /// <summary>
        /// Created once in the constructor and reused for every Post.
        /// </summary>
        private readonly SendOrPostCallback _postCallback;
        private Timer _pollTimer;
        private bool _listening;
        private bool _disposed;
        /// <summary>
        /// 0 when no tick is running and 1 while one is. It is switched with Interlocked, so
        /// overlapping ticks are dropped rather than queued.
        /// </summary>
        private int _polling;

        /// <summary>Initial poll interval when listening starts (milliseconds).</summary>
        public int PollIntervalMs { get; set; } = 1000;

        /// <summary>Polling interval when the active VBE editor has recent activity (milliseconds).</summary>
        public int MinActivePollIntervalMs { get; set; } = 500;

        /// <summary>Polling interval when the VBE is idle (milliseconds).</summary>
        public int MaxIdlePollIntervalMs { get; set; } = 2000;

        /// <summary>Warn when a poll tick exceeds this budget (milliseconds).</summary>
        public int PollBudgetWarningMs { get; set; } = 40;

        /// <summary>Number of no-change polls before slowing to MaxIdlePollIntervalMs.</summary>
        public int IdleTicksBeforeSlowPoll { get; set; } = 4;

        /// <summary>
        /// Period the timer currently runs at; UpdatePollInterval compares against it to skip
        /// redundant Timer.Change calls.
        /// </summary>
        private int _currentPollIntervalMs;

        /// <summary>
        /// Keyed by "project.module", case-insensitively, with the last known content hash (0 when
        /// never hashed). DetectChanges replaces the whole dictionary each tick.
        /// </summary>
        private Dictionary<string, ModuleState> _knownModules;

        private HashSet<string> _knownProjectIds;

        /// <summary>
        /// False until a baseline is recorded. It stays false while the adapter is disconnected, so
        /// the next tick tries the snapshot again.
        /// </summary>
        private bool _snapshotTaken;

        private bool _vbeWasVisible;

        /// <summary>
        /// Full "project.module" id of the active component at the last tick, or null.
        /// </summary>
        private string _lastActiveComponentId;

        /// <summary>
        /// Content hash of the active module. 0 means no baseline yet, so the next content check
        /// stores a hash without raising ModuleChanged.
        /// </summary>
        private int _activeModuleContentHash;

        /// <summary>
        /// This flag and the next one make each disconnect log only once: this one for the snapshot
        /// path, the other for the change path. Each resets on a connected tick.
        /// </summary>
        private bool _snapshotDisconnectedLogged;

        private bool _detectDisconnectedLogged;

        /// <summary>
        /// Consecutive visible ticks since the last component switch or content change.
        /// </summary>
        private int _idleTicks;

        public HostEventTranslator(IHostAdapter adapter, ILogger logger)
            : this(adapter, logger, null)
        {
        }

        public HostEventTranslator(IHostAdapter adapter, ILogger logger, SynchronizationContext staContext)
        {
            // The adapter is required. A null staContext makes ticks run directly on the timer
            // thread.
            _adapter = adapter ?? throw new ArgumentNullException(nameof(adapter));
            _logger = logger;
            _staContext = staContext;
            // Case-insensitive comparers mean ids that differ only in letter case count as the
            // same project or module.
            _knownModules = new Dictionary<string, ModuleState>(StringComparer.OrdinalIgnoreCase);
            _knownProjectIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            _postCallback = _ => ExecutePollWork();
        }

        public event EventHandler<HostProjectEventArgs> ProjectAdded;

        public event EventHandler<HostProjectEventArgs> ProjectRemoved;

        public event EventHandler<HostModuleEventArgs> ModuleChanged;

        public event EventHandler<HostModuleEventArgs> ModuleRemoved;

        public event EventHandler<VbeWindowEventArgs> VbeOpened;

        public event EventHandler VbeClosed;

        public event EventHandler<HostModuleEventArgs> ActiveComponentChanged;

        public void StartListening()
        {
            ThrowIfDisposed();
            lock (_gate)
            {
                if (_listening)
                {
                    return;
                }

                // Resetting _snapshotTaken makes every restart begin with a fresh baseline instead
                // of comparing against state from before the stop.
                _listening = true;
                _snapshotTaken = false;
                _snapshotDisconnectedLogged = false;
                _detectDisconnectedLogged = false;

                using (_logger.TimeOperation(
                    LogLevel.Information,
                    "Event: HostEventTranslator.StartListening",
                    () => $" (interval={PollIntervalMs}ms, adapterConnected={_adapter.IsConnected}, staContext={_staContext?.GetType().Name ?? "<null>"})"))
                {
                    _currentPollIntervalMs = PollIntervalMs;
                    // The first tick comes after PollIntervalMs, then every PollIntervalMs until
                    // UpdatePollInterval retunes the timer.
                    _pollTimer = new Timer(OnPollTick, null, PollIntervalMs, PollIntervalMs);
                    _logger?.Log(
                        LogLevel.Information,
                        $"HostEventTranslator started listening (VbeOpenedHandlers={GetHandlerCount(VbeOpened)}, " +
                        $"ActiveComponentHandlers={GetHandlerCount(ActiveComponentChanged)}, " +
                        $"ModuleChangedHandlers={GetHandlerCount(ModuleChanged)}).");
                }
            }
        }

        public void StopListening()
        {
            ThrowIfDisposed();
            lock (_gate)
            {
                if (!_listening)
                {
                    return;
                }

                _listening = false;

                using (_logger.TimeOperation(LogLevel.Information, "Event: HostEventTranslator.StopListening"))
                {
                    // Disposing the timer stops new ticks. A tick that was posted but has not run
                    // yet returns early at its _listening check.
                    _pollTimer?.Dispose();
                    _pollTimer = null;
                    _logger?.Log(LogLevel.Information, "HostEventTranslator stopped listening.");
                }
            }
        }

        private void OnPollTick(object state)
        {
            // The tick itself does no adapter work; with a context, it only queues ExecutePollWork
            // there.
            if (_staContext != null)
            {
                _staContext.Post(_postCallback, null);
            }
            else
            {
                ExecutePollWork();
            }
        }

        private void ExecutePollWork()
        {
            // If another tick holds the flag, this one is skipped entirely; the next timer tick
            // picks up any changes.
            if (Interlocked.CompareExchange(ref _polling, 1, 0) != 0)
            {
                return;
            }

            // Timing starts once the flag is held, so the budget warning covers one complete poll,
            // including logging and event handlers.
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                if (!_listening || _disposed)
                {
                    return;
                }

                using (_logger.TimeOperation(
                    LogLevel.Information,
                    "Event: HostEventTranslator.ExecutePollWork",
                    () => $" (snapshotTaken={_snapshotTaken})"))
                {
                    // Until the first baseline succeeds, every tick goes down the snapshot path;
                    // DetectChanges never runs against an empty, unrecorded state.
                    if (!_snapshotTaken)
                    {
                        // First poll cycle: record the baseline state.
                        TakeSnapshot();
                    }
                    else
                    {
                        DetectChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the snapshot or the comparison is logged and swallowed, so
                // the timer keeps running. If GetProjectIds throws, stored state is left as it
                // was, because DetectChanges swaps it in only after enumeration.
                _logger?.Log(LogLevel.Warning, "HostEventTranslator polling error (non-fatal): " + ex.Message, ex);
            }
            finally
            {
                sw.Stop();
                if (sw.ElapsedMilliseconds > PollBudgetWarningMs)
                {
                    _logger?.Log(
                        LogLevel.Warning,
                        $"HostEventTranslator poll budget exceeded: {sw.ElapsedMilliseconds}ms (budget={PollBudgetWarningMs}ms, interval={_currentPollIntervalMs}ms).");
                }

                // Released in finally so a throwing poll cannot leave polling blocked for good.
                Interlocked.Exchange(ref _polling, 0);
            }
        }

        private void DetectChanges()
        {
            using (_logger.TimeOperation(LogLevel.Information, "Event: HostEventTranslator.DetectChanges"))
            {
                // While disconnected, the stored baseline is kept, so the first connected tick is
                // compared against the state from before the disconnect.
                if (!_adapter.IsConnected)
                {
                    if (!_detectDisconnectedLogged)
                    {
                        _detectDisconnectedLogged = true;
                        _logger?.Log(LogLevel.Warning, "DetectChanges skipped because adapter is not connected.");
                    }

                    return;
                }

                _detectDisconnectedLogged = false;

                // Project and module discovery in one enumeration.
                IReadOnlyList<string> projectIds = _adapter.GetProjectIds();

                // The new sets are built alongside the old ones and swapped in at the end, so
                // lookups during this pass always see the previous tick's state.
                HashSet<string> previousProjectIds = _knownProjectIds;
                HashSet<string> projectIdSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, ModuleState> currentModules = new Dictionary<string, ModuleState>(StringComparer.OrdinalIgnoreCase);
                HashSet<string> unreadProjectIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (string projectId in projectIds)
                {
                    projectIdSet.Add(projectId);

                    // A project missing from the previous set gets ProjectAdded before its modules
                    // are read, so handlers hear of the project first.
                    if (!previousProjectIds.Contains(projectId))
                    {
                        RaiseProjectAdded(projectId);
                    }

                    try
                    {
                        IReadOnlyList<string> moduleNames = _adapter.GetModuleNames(projectId);
                        foreach (string moduleName in moduleNames)
                        {
                            string stateKey = projectId + "." + moduleName;
                            int contentHash = 0;
                            // The stored content hash is carried into the new entry, so the active
                            // module's hash survives the rebuild.
                            if (_knownModules.TryGetValue(stateKey, out ModuleState existing))
                            {
                                contentHash = existing.ContentHash;
                            }

                            currentModules[stateKey] = new ModuleState(projectId, moduleName, contentHash);

                            // Each module key absent last tick gets ModuleChanged with no
                            // snapshot. For example, a project appearing with two modules raises
                            // ProjectAdded and then two ModuleChanged.
                            if (!_knownModules.ContainsKey(stateKey))
                            {
                                RaiseModuleChanged(projectId, moduleName);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unread project keeps its id in projectIdSet but adds no modules. Its
                        // old entries drop out of the new dictionary without events, and each is
                        // reported as ModuleChanged once a later read succeeds.
                        unreadProjectIds.Add(projectId);
                        _logger?.Log(LogLevel.Warning,
                            "Failed to read module names from project '" + projectId + "': " + ex.Message, ex);
                    }
                }

                // Any id present last tick but not returned now raises ProjectRemoved.
                foreach (string removedId in previousProjectIds)
                {
                    if (!projectIdSet.Contains(removedId))
                    {
                        RaiseProjectRemoved(removedId);
                    }
                }

                foreach (KeyValuePair<string, ModuleState> oldEntry in _knownModules)
                {
                    if (!currentModules.ContainsKey(oldEntry.Key))
                    {
                        ModuleState oldModule = oldEntry.Value;
                        // Modules of a removed project get only ProjectRemoved, not one
                        // ModuleRemoved each; those of an unread project get neither.
                        if (projectIdSet.Contains(oldModule.ProjectId) && !unreadProjectIds.Contains(oldModule.ProjectId))
                        {
                            RaiseModuleRemoved(oldModule.ProjectId, oldModule.ModuleName);
                        }
                    }
                }

                // Swapping in the new state here means modules removed this tick are forgotten and
                // not reported again.
                _knownModules = currentModules;
                _knownProjectIds = projectIdSet;

                // VBE visibility and active component.
                bool vbeIsVisible = _adapter.IsVbeWindowVisible();

                // Only transitions raise events; a window that stays visible or stays hidden
                // raises nothing.
                if (vbeIsVisible != _vbeWasVisible)
                {
                    _vbeWasVisible = vbeIsVisible;
                    if (vbeIsVisible)
                    {
                        IntPtr hWnd = _adapter.GetVbeMainWindowHandle();
                        _logger?.Log(
                            LogLevel.Information,
                            $"VBE visibility changed to visible (hwnd=0x{hWnd.ToInt64():X}, handlerCount={GetHandlerCount(VbeOpened)}).");
                        RaiseVbeOpened(hWnd);
                    }
                    else
                    {
                        _logger?.Log(LogLevel.Information, "VBE visibility changed to hidden.");
                        RaiseVbeClosed();
                    }
                }

                // Hidden or disconnected: active-component tracking is skipped and the timer drops
                // to the slow idle rate.
                if (!vbeIsVisible || !_adapter.IsConnected)
                {
                    UpdatePollInterval(MaxIdlePollIntervalMs);
                    return;
                }

                // Active component tracking.
                string activeComponentId = _adapter.GetActiveComponentId();
                // The comparison ignores case, and null equals null, so having no active component
                // on two ticks in a row is not a change.
                bool activeComponentChanged = !string.Equals(activeComponentId, _lastActiveComponentId, StringComparison.OrdinalIgnoreCase);

                if (activeComponentChanged)
                {
                    // The previous active module is compared with its stored hash first, so an
                    // edit made just before the switch is still reported.
                    if (_lastActiveComponentId != null)
                    {
                        CheckActiveModuleContent(_lastActiveComponentId);
                    }

                    _lastActiveComponentId = activeComponentId;
                    // Zero clears the baseline: the content check below hashes the new module at
                    // once and stores that hash without raising an event.
                    _activeModuleContentHash = 0;
                    _idleTicks = 0;

                    if (activeComponentId != null)
                    {
                        // Ids are split at the last dot: "Proj.Mod1" gives project "Proj" and
                        // module "Mod1". An id with no dot or a leading dot raises no
                        // ActiveComponentChanged.
                        int dotIndex = activeComponentId.LastIndexOf('.');
                        if (dotIndex > 0)
                        {
                            string projectId = activeComponentId.Substring(0, dotIndex);
                            string moduleName = activeComponentId.Substring(dotIndex + 1);
                            RaiseActiveComponentChanged(projectId, moduleName);
                        }
                    }
                }

                // With no active component there is nothing to hash, so polling slows to the idle
                // rate.
                if (activeComponentId == null)
                {
                    UpdatePollInterval(MaxIdlePollIntervalMs);
                    return;
                }

                // A content change found here resets _idleTicks to 0 before the increment below,
                // which keeps the fast interval.
                CheckActiveModuleContent(activeComponentId);

                if (!vbeIsVisible)
                {
                    UpdatePollInterval(MaxIdlePollIntervalMs);
                    return;
                }

                _idleTicks++;
                // _idleTicks goes up on every visible tick and resets on a component switch or a
                // content change; with defaults, three ticks at 500 ms after it, then 2000 ms.
                int targetInterval = _idleTicks >= IdleTicksBeforeSlowPoll ? MaxIdlePollIntervalMs : MinActivePollIntervalMs;
                UpdatePollInterval(targetInterval);
            }
        }

        /// <summary>
        /// Hashes the module's content and raises ModuleChanged when it differs from the stored
        /// hash; with no stored hash (zero) the hash becomes the baseline without an event.
        /// </summary>
        private void CheckActiveModuleContent(string activeComponentId)
        {
            try
            {
                int dotIndex = activeComponentId.LastIndexOf('.');
                // An id with no dot or a leading dot cannot be split, so nothing is hashed.
                if (dotIndex <= 0)
                {
                    return;
                }

                string projectId = activeComponentId.Substring(0, dotIndex);
                string moduleName = activeComponentId.Substring(dotIndex + 1);

                IDocumentSnapshot snapshot = _adapter.GetModuleSnapshot(projectId, moduleName);
                // A null snapshot leaves the stored hash untouched.
                if (snapshot == null)
                {
                    return;
                }

                int contentHash = ComputeStableHash(snapshot.Content);
                if (contentHash != _activeModuleContentHash)
                {
                    bool hadBaseline = _activeModuleContentHash != 0;
                    _activeModuleContentHash = contentHash;
                    string entryKey = activeComponentId;
                    // Only a module already in _knownModules gets its hash updated there; the key
                    // is the same "project.module" form DetectChanges builds.
                    if (_knownModules.TryGetValue(entryKey, out ModuleState existing))
                    {
                        _knownModules[entryKey] = new ModuleState(existing.ProjectId, existing.ModuleName, contentHash);
                    }

                    // This ModuleChanged carries the snapshot, unlike the one DetectChanges raises
                    // without a snapshot for newly seen modules.
                    if (hadBaseline)
                    {
                        _idleTicks = 0;
                        RaiseModuleChanged(projectId, moduleName, snapshot);
                    }
                }
            }
            catch (Exception ex)
            {
                // An adapter failure while reading the snapshot leaves the stored hash as it was,
                // so the next tick compares against the same baseline.
                _logger?.Log(LogLevel.Warning,
                    "Failed to check active module content: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Initial scan: walk the project tree and populate _knownModules without raising
        /// project or module events. If the VBE is already visible, VbeOpened and
        /// ActiveComponentChanged are raised for the current state. On the next poll tick,
        /// DetectChanges compares against this baseline.
        /// </summary>
        private void TakeSnapshot()
        {
            using (_logger.TimeOperation(LogLevel.Information, "Event: HostEventTranslator.TakeSnapshot"))
            {
                // A disconnected adapter returns before _snapshotTaken is set, so every tick tries
                // again until a baseline is recorded.
                if (!_adapter.IsConnected)
                {
                    if (!_snapshotDisconnectedLogged)
                    {
                        _snapshotDisconnectedLogged = true;
                        _logger?.Log(LogLevel.Warning, "TakeSnapshot skipped because adapter is not connected.");
                    }

                    return;
                }

                _snapshotDisconnectedLogged = false;
                // All tracking state is cleared, so a restart through StartListening cannot mix in
                // entries from an earlier session.
                _knownModules.Clear();
                _knownProjectIds.Clear();
                _vbeWasVisible = false;
                _lastActiveComponentId = null;
                _activeModuleContentHash = 0;
                _idleTicks = 0;

                bool vbeIsVisible = _adapter.IsVbeWindowVisible();
                // The baseline records the current visibility, so DetectChanges raises VbeOpened
                // or VbeClosed only on a later transition.
                _vbeWasVisible = vbeIsVisible;
                _logger?.Log(
                    LogLevel.Information,
                    $"Initial VBE visibility={vbeIsVisible}, VbeOpenedHandlers={GetHandlerCount(VbeOpened)}.");
                if (vbeIsVisible)
                {
                    _lastActiveComponentId = _adapter.GetActiveComponentId();
                    IntPtr hWnd = _adapter.GetVbeMainWindowHandle();
                    _logger?.Log(
                        LogLevel.Information,
                        $"Initial VBE state (activeComponent={_lastActiveComponentId ?? "<null>"}, hwnd=0x{hWnd.ToInt64():X}).");
                    RaiseVbeOpened(hWnd);
                    if (_lastActiveComponentId != null)
                    {
                        int dotIdx = _lastActiveComponentId.LastIndexOf('.');
                        // Requires at least one character on each side of the last dot; "Proj."
                        // and ".Mod1" are both skipped.
                        if (dotIdx > 0 && dotIdx < _lastActiveComponentId.Length - 1)
                        {
                            string projectId = _lastActiveComponentId.Substring(0, dotIdx);
                            string moduleName = _lastActiveComponentId.Substring(dotIdx + 1);
                            RaiseActiveComponentChanged(projectId, moduleName);
                        }
                    }
                }

                try
                {
                    IReadOnlyList<string> projectIds = _adapter.GetProjectIds();
                    foreach (string projectId in projectIds)
                    {
                        _knownProjectIds.Add(projectId);
                        try
                        {
                            IReadOnlyList<string> moduleNames = _adapter.GetModuleNames(projectId);
                            foreach (string moduleName in moduleNames)
                            {
                                string stateKey = projectId + "." + moduleName;
                                // Modules start with hash 0 here; only the active one is hashed
                                // further down.
                                _knownModules[stateKey] = new ModuleState(projectId, moduleName, contentHash: 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger?.Log(LogLevel.Warning,
                                "Failed to snapshot project '" + projectId + "': " + ex.Message, ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If listing projects fails, the snapshot still completes with whatever was
                    // collected. The next DetectChanges then reports the missing projects as
                    // ProjectAdded and their modules as ModuleChanged.
                    _logger?.Log(LogLevel.Warning,
                        "Failed to take initial snapshot: " + ex.Message, ex);
                }

                if (_lastActiveComponentId != null)
                {
                    try
                    {
                        int dotIdx = _lastActiveComponentId.LastIndexOf('.');
                        if (dotIdx > 0 && dotIdx < _lastActiveComponentId.Length - 1)
                        {
                            string projectId = _lastActiveComponentId.Substring(0, dotIdx);
                            string moduleName = _lastActiveComponentId.Substring(dotIdx + 1);
                            IDocumentSnapshot snapshot = _adapter.GetModuleSnapshot(projectId, moduleName);
                            if (snapshot != null)
                            {
                                // This stored hash is the baseline the first
                                // CheckActiveModuleContent compares against, so an edit made
                                // between the snapshot and the next tick is reported.
                                _activeModuleContentHash = ComputeStableHash(snapshot.Content);
                                _knownModules[_lastActiveComponentId] = new ModuleState(projectId, moduleName, _activeModuleContentHash);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger?.Log(LogLevel.Warning,
                            "Failed to read active module content in initial snapshot: " + ex.Message, ex);
                    }
                }

                // Set even when parts of the scan failed; only a disconnected adapter leaves it
                // false.
                _snapshotTaken = true;
            }
        }

        /// <summary>
        /// 32-bit FNV-1a over the UTF-16 code units: start from the offset basis, then for each
        /// char XOR it in and multiply by the FNV prime. The result depends only on the characters,
        /// so equal content always hashes equal. Null gives 0, and the empty string gives the
        /// offset basis, which is -2128831035 as an int.
        /// </summary>
        internal static int ComputeStableHash(string content)
        {
            if (content == null) return 0;
            // unchecked lets the multiply overflow and wrap modulo 2^32, which the hash relies on.
            unchecked
            {
                int hash = (int)2166136261;
                for (int i = 0; i < content.Length; i++)
                {
                    hash ^= content[i];
                    hash *= 16777619;
                }
                return hash;
            }
        }

        /// <summary>
        /// Each Raise method wraps its invoke in try/catch. A throwing handler stops the remaining
        /// subscribers of that event for this raise, but the error is logged and the poll carries
        /// on to the next event.
        /// </summary>
        private void RaiseProjectAdded(string projectId)
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: ProjectAdded", () => " (project=" + projectId + ")"))
                {
                    // The project id is passed as both the id and the name.
                    ProjectAdded?.Invoke(this, new HostProjectEventArgs(projectId, projectId));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "ProjectAdded handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseProjectRemoved(string projectId)
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: ProjectRemoved", () => " (project=" + projectId + ")"))
                {
                    ProjectRemoved?.Invoke(this, new HostProjectEventArgs(projectId, projectId));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "ProjectRemoved handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseModuleRemoved(string projectId, string moduleName)
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: ModuleRemoved", () => " (doc=" + projectId + "." + moduleName + ")"))
                {
                    ModuleRemoved?.Invoke(this, new HostModuleEventArgs(projectId, moduleName));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "ModuleRemoved handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseModuleChanged(string projectId, string moduleName, IDocumentSnapshot snapshot = null)
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: ModuleChanged", () => " (doc=" + projectId + "." + moduleName + ")"))
                {
                    // The snapshot is null for modules found by discovery and set only for content
                    // changes of the active module.
                    ModuleChanged?.Invoke(this, new HostModuleEventArgs(projectId, moduleName, snapshot));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "ModuleChanged handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseVbeOpened(IntPtr mainWindowHandle)
        {
            int handlerCount;
            try
            {
                // Missing subscribers and a zero window handle are only logged; the event is still
                // raised.
                handlerCount = GetHandlerCount(VbeOpened);
                if (handlerCount == 0)
                {
                    _logger?.Log(LogLevel.Warning,
                        $"Event: VbeOpened was raised without subscribers (hwnd=0x{mainWindowHandle.ToInt64():X}).");
                }

                if (mainWindowHandle == IntPtr.Zero)
                {
                    _logger?.Log(LogLevel.Warning,
                        "Event: VbeOpened received hwnd=0x0.");
                }

                using (_logger.TimeOperation(
                    LogLevel.Information,
                    "Event: VbeOpened",
                    () => $" (hwnd=0x{mainWindowHandle.ToInt64():X}, subscribers={handlerCount})"))
                {
                    VbeOpened?.Invoke(this, new VbeWindowEventArgs(mainWindowHandle));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "VbeOpened handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseVbeClosed()
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: VbeClosed"))
                {
                    VbeClosed?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "VbeClosed handler threw: " + ex.Message, ex);
            }
        }

        private void RaiseActiveComponentChanged(string projectId, string moduleName)
        {
            try
            {
                using (_logger.TimeOperation(LogLevel.Information, "Event: ActiveComponentChanged", () => " (doc=" + projectId + "." + moduleName + ")"))
                {
                    ActiveComponentChanged?.Invoke(this, new HostModuleEventArgs(projectId, moduleName));
                }
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error, "ActiveComponentChanged handler threw: " + ex.Message, ex);
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(HostEventTranslator));
            }
        }

        /// <summary>
        /// Counts the delegates in a multicast event; 0 when nothing is subscribed.
        /// </summary>
        private static int GetHandlerCount(Delegate handlers)
        {
            return handlers?.GetInvocationList()?.Length ?? 0;
        }

        private void UpdatePollInterval(int desiredIntervalMs)
        {
            // A non-positive request falls back to PollIntervalMs. For example, setting
            // MinActivePollIntervalMs to 0 makes active polling run at the initial interval.
            if (desiredIntervalMs <= 0)
            {
                desiredIntervalMs = PollIntervalMs;
            }

            // No timer means listening has stopped, so there is nothing to retune; an unchanged
            // period skips the Change call.
            if (_pollTimer == null || desiredIntervalMs == _currentPollIntervalMs)
            {
                return;
            }

            _currentPollIntervalMs = desiredIntervalMs;
            // Both the due time and the period are set, so the next tick comes one full new
            // interval from now.
            _pollTimer.Change(_currentPollIntervalMs, _currentPollIntervalMs);
        }

        public void Dispose()
        {
            // A second Dispose does nothing; after the first, StartListening and StopListening
            // throw ObjectDisposedException.
            if (_disposed) return;
            _disposed = true;
            _listening = false;
            _pollTimer?.Dispose();
            _pollTimer = null;
            // Clearing the events detaches all subscribers, so events raised after this point
            // reach no one.
            ProjectAdded = null;
            ProjectRemoved = null;
            ModuleChanged = null;
            ModuleRemoved = null;
            VbeOpened = null;
            VbeClosed = null;
            ActiveComponentChanged = null;
        }

        /// <summary>
        /// Immutable record of one module; a new hash means a new instance replaces the dictionary
        /// entry.
        /// </summary>
        private sealed class ModuleState
        {
            public ModuleState(string projectId, string moduleName, int contentHash)
            {
                ProjectId = projectId;
                ModuleName = moduleName;
                ContentHash = contentHash;
            }

            public string ProjectId { get; }

            public string ModuleName { get; }

            public int ContentHash { get; }
        }
    }

    /// <summary>
    /// Event args for module-level host events.
    /// </summary>
    public class HostModuleEventArgs : EventArgs
    {
        /// <summary>
        /// Snapshot is null unless the event reports a content change of the active module.
        /// </summary>
        public HostModuleEventArgs(string projectId, string moduleName, IDocumentSnapshot snapshot = null)
        {
            ProjectId = projectId;
            ModuleName = moduleName;
            Snapshot = snapshot;
        }

        public string ProjectId { get; }

        public string ModuleName { get; }

        public IDocumentSnapshot Snapshot { get; }
    }

    /// <summary>
    /// Event args for project-level host events.
    /// </summary>
    public class HostProjectEventArgs : EventArgs
    {
        /// <summary>
        /// HostEventTranslator passes the project id for both arguments.
        /// </summary>
        public HostProjectEventArgs(string projectId, string projectName)
        {
            ProjectId = projectId;
            ProjectName = projectName;
        }

        public string ProjectId { get; }

        public string ProjectName { get; }
    }
}
