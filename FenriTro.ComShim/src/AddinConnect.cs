/*
 * Acts as the COM object the host connects to through IDTExtensibility2, and hands the real work
 * to a bootstrapper assembly that is loaded separately. OnConnection stores the host's application
 * and add-in objects. The bootstrapper then starts either at once, for ext_cm_AfterStartup, or
 * later from OnStartupComplete, and it is stopped from OnBeginShutdown or OnDisconnection. The
 * bootstrapper DLL is looked up beside the shim's own assembly, loaded with LoadFrom, and driven
 * by reflection through BootstrapperEntry.Start and Stop; an AssemblyResolve handler lets its
 * dependencies load from that same folder. A file logger is created lazily and disposed on
 * disconnection, while a static startup trace writes straight to disk so that failures before or
 * inside logger creation are still recorded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using FenriTro.Diagnostics;

namespace FenriTro.ComShim
{
    /// <summary>
    /// The Guid here is the same value as ComRegistration.DefaultClsid, so the registry keys
    /// written at registration point the host at this class.
    /// </summary>
    [ComVisible(true)]
    [Guid("629503CA-D78C-4C0B-A62A-C577F3E6289C")]
    [ProgId("FenriTro.AddIn")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class AddinConnect : IDTExtensibility2
    {
        /// <summary>
        /// Serializes WriteStartupTrace across threads so that lines appended to the same trace
        /// file do not interleave.
        /// </summary>
        private static readonly object StartupTraceLock = new object();
        /// <summary>
        /// Built once, on the first trace call, and the result is shared by every instance;
        /// ExecutionAndPublication means concurrent first calls run the factory only once.
        /// </summary>
        private static readonly Lazy<string[]> StartupTraceDirectories = new Lazy<string[]>(CreateStartupTraceDirectories, LazyThreadSafetyMode.ExecutionAndPublication);
        private const string StartupTraceFileName = "addin-connect-startup.trace.log";
        /// <summary>
        /// Used both for the file logger and for every null-writer fallback, so every logger this
        /// class creates has the same threshold.
        /// </summary>
        private const LogLevel RuntimeLogLevel = LogLevel.Debug;

        private object? _applicationObject;
        private object? _addInInstance;
        private ext_ConnectMode _connectMode;

        /// <summary>
        /// Volatile because EnsureLogger reads it outside the lock in its fast path; it is null
        /// before the first EnsureLogger call and again after OnDisconnection.
        /// </summary>
        private volatile ILogger? _logger;
        /// <summary>
        /// Set only after _logger has been assigned, inside the lock, so a thread that sees true
        /// also sees a logger.
        /// </summary>
        private volatile bool _loggerInitialized;
        private readonly object _loggerLock = new object();
        /// <summary>
        /// Set by OnBeginShutdown so that OnDisconnection with ext_dm_HostShutdown does not stop
        /// the bootstrapper a second time.
        /// </summary>
        private bool _shutdownStarted;
        private IDisposable? _bootstrapper;
        /// <summary>
        /// Kept so the same delegate instance can be removed from AppDomain.AssemblyResolve; while
        /// it is non-null, a second registration is skipped.
        /// </summary>
        private ResolveEventHandler? _assemblyResolver;

        /// <summary>
        /// Writes the per-user COM and VBE add-in registration for this class.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(Type t)
        {
            // The type argument is ignored; the default CLSID and ProgID constants decide which
            // keys are written.
            try
            {
                // Writes to TextWriter.Null, so the registrar's log messages are discarded during
                // regasm-style registration.
                var logger = new Logger(TextWriter.Null, LogLevel.Info, ownsWriter: false);
                var registrar = new ComRegistration(ComRegistration.DefaultClsid, ComRegistration.DefaultProgId, RegistrationMode.PerUser, logger);
                registrar.Register();
            }
            catch
            {
                // Keep registration path non-fatal.
            }
        }

        /// <summary>
        /// Removes the per-user registration created by <see cref="RegisterClass"/>.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterClass(Type t)
        {
            // Mirrors RegisterClass: it uses the same default identifiers and also swallows every
            // exception.
            try
            {
                var logger = new Logger(TextWriter.Null, LogLevel.Info, ownsWriter: false);
                var registrar = new ComRegistration(ComRegistration.DefaultClsid, ComRegistration.DefaultProgId, RegistrationMode.PerUser, logger);
                registrar.Unregister();
            }
            catch
            {
                // Keep unregistration path non-fatal.
            }
        }

        public object? Application => _applicationObject;

        /// <summary>
        /// True from OnConnection until OnDisconnection clears the application object.
        /// </summary>
        public bool IsConnected => _applicationObject != null;

        public bool IsBootstrapperRunning => _bootstrapper != null;

        /// <summary>
        /// Holds the missing-file message or the unwrapped exception message from the last failed
        /// start, and is reset to null after a successful Start call.
        /// </summary>
        public string? LastBootstrapError { get; private set; }

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            WriteStartupTrace($"OnConnection entered (mode={connectMode}, thread={Thread.CurrentThread.ManagedThreadId}, apartment={Thread.CurrentThread.GetApartmentState()}, appType={application?.GetType().FullName ?? "<null>"}, addInType={addInInst?.GetType().FullName ?? "<null>"}).");
            // Stored before any start attempt, because StartBootstrapper passes _applicationObject
            // to the bootstrapper's Start method.
            _applicationObject = application;
            _addInInstance = addInInst;
            _connectMode = connectMode;

            // Always set the AddinInstance.Object property, even for ext_cm_AfterStartup.
            TrySetAddInObject(addInInst, this);

            // For other connect modes the host is still loading, so startup is deferred to
            // OnStartupComplete.
            if (connectMode == ext_ConnectMode.ext_cm_AfterStartup)
            {
                WriteStartupTrace("OnConnection detected ext_cm_AfterStartup; starting bootstrapper immediately.");
                StartBootstrapper();
            }
        }

        public void OnDisconnection(ext_DisconnectMode removeMode, ref Array custom)
        {
            try
            {
                _logger?.Log(LogLevel.Info, $"FenriTro add-in disconnected. Mode={removeMode}");
            }
            catch
            {
                // Keep disconnection path non-fatal if logging fails.
            }
            finally
            {
                // After OnBeginShutdown has run, a host-shutdown disconnect skips the stop; any
                // other disconnect mode not listed here also leaves the bootstrapper running.
                if (removeMode == ext_DisconnectMode.ext_dm_UserClosed ||
                    (removeMode == ext_DisconnectMode.ext_dm_HostShutdown && !_shutdownStarted))
                {
                    StopBootstrapper();
                }

                _applicationObject = null;
                _addInInstance = null;

                // The logger is detached and disposed only after the stop above, so
                // StopBootstrapper can still log a failed Stop call; clearing the flag lets a
                // later reconnection build a fresh logger.
                var logger = _logger;
                _logger = null;
                _loggerInitialized = false;
                (logger as IDisposable)?.Dispose();
            }
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
            WriteStartupTrace($"OnStartupComplete entered (mode={_connectMode}, thread={Thread.CurrentThread.ManagedThreadId}, apartment={Thread.CurrentThread.GetApartmentState()}).");
            try
            {
                EnsureLogger();

                _logger?.Log(LogLevel.Info,
                    $"OnStartupComplete invoked (mode={_connectMode}, appType={_applicationObject?.GetType().FullName ?? "<null>"}, addInType={_addInInstance?.GetType().FullName ?? "<null>"}).");

                StartBootstrapper();
                WriteStartupTrace("OnStartupComplete completed successfully.");
            }
            catch (Exception ex)
            {
                EnsureLogger();
                WriteStartupTrace("OnStartupComplete failed during deferred initialization.", ex);
                _logger?.Log(LogLevel.Warn, "OnStartupComplete failed during deferred initialization.", ex);
            }
        }

        public void OnBeginShutdown(ref Array custom)
        {
            // Raised before the stop so that the OnDisconnection that follows sees the shutdown as
            // already handled.
            _shutdownStarted = true;

            try
            {
                _logger?.Log(LogLevel.Info, "FenriTro begin shutdown.");
            }
            catch
            {
                // Keep shutdown path non-fatal if logging fails.
            }

            // Unlike the logging above, this call is outside any try block; StopBootstrapper
            // catches only failures that happen while calling Stop.
            StopBootstrapper();
        }

        internal void EnsureLogger()
        {
            // Fast path without the lock; the second check inside the lock covers two threads that
            // both pass this first one.
            if (_loggerInitialized)
            {
                return;
            }

            lock (_loggerLock)
            {
                if (_loggerInitialized)
                {
                    return;
                }

                try
                {
                    // CreateFallbackLogger returns a Logger on every path, so the null check after
                    // the cast only matters if that ever changes.
                    var created = CreateFallbackLogger(out var activeLogPath) as Logger;
                    _logger = created ?? new Logger(TextWriter.Null, RuntimeLogLevel, ownsWriter: false);
                    WriteStartupTrace($"EnsureLogger created logger type '{_logger?.GetType().FullName ?? "<null>"}' with target '{activeLogPath ?? "<null>"}' (level={created?.MinimumLevel.ToString() ?? RuntimeLogLevel.ToString()}).");
                }
                catch (Exception ex)
                {
                    WriteStartupTrace("EnsureLogger failed; using TextWriter.Null fallback logger.", ex);
                    _logger = new Logger(TextWriter.Null, RuntimeLogLevel, ownsWriter: false);
                }
                finally
                {
                    // Set in finally so that even a failed attempt marks the logger as ready,
                    // which stops later calls from retrying file creation.
                    _loggerInitialized = true;
                }
            }
        }

        private void RegisterAssemblyResolver(string shimDir)
        {
            // Registration is one-time per instance; StopBootstrapper clears the field so a later
            // start can register again.
            if (_assemblyResolver != null)
            {
                return;
            }

            _assemblyResolver = (sender, args) =>
            {
                try
                {
                    var requested = new AssemblyName(args.Name);
                    var name = requested.Name;
                    string? candidatePath = null;

                    // Satellite requests carry a specific culture, for example a de-DE resources
                    // assembly is looked up as shimDir\de-DE\Name.dll, and when that file is
                    // missing the lookup falls back to shimDir\Name.dll.
                    if (requested.CultureInfo != null && !requested.CultureInfo.Equals(System.Globalization.CultureInfo.InvariantCulture))
                    {
                        var localized = Path.Combine(shimDir, requested.CultureInfo.Name, name + ".dll");
                        if (File.Exists(localized))
                        {
                            candidatePath = localized;
                        }
                    }

                    if (candidatePath == null)
                    {
                        var root = Path.Combine(shimDir, name + ".dll");
                        if (File.Exists(root))
                        {
                            candidatePath = root;
                        }
                    }

                    if (candidatePath == null)
                    {
                        return null;
                    }

                    // The simple-name check runs after loading and returns null if the file's
                    // assembly name differs from the requested one, for example a renamed DLL, so
                    // the runtime continues its own failure path.
                    var loaded = Assembly.LoadFrom(candidatePath);
                    if (!string.Equals(loaded.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return null;
                    }

                    return loaded;
                }
                catch (Exception ex)
                {
                    // Exceptions are traced and turned into null because an exception thrown from
                    // an AssemblyResolve handler would escape into whatever load triggered it.
                    WriteStartupTrace($"AssemblyResolve handler failed for '{args.Name}'.", ex);
                }

                return null;
            };

            // The handler is process-wide for the current AppDomain and captures shimDir, so every
            // failed load in the host is probed against the shim folder until it is removed.
            AppDomain.CurrentDomain.AssemblyResolve += _assemblyResolver;
        }

        private void UnregisterAssemblyResolver()
        {
            if (_assemblyResolver == null)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve -= _assemblyResolver;
            _assemblyResolver = null;
        }

        private void StartBootstrapper()
        {
            // Makes repeated calls harmless, for example OnStartupComplete after a start already
            // made from OnConnection; a failed start leaves the field null, so the next call tries
            // again.
            if (_bootstrapper != null)
            {
                _logger?.Log(LogLevel.Info, "StartBootstrapper skipped because bootstrapper is already running.");
                return;
            }

            EnsureLogger();
            // The null-forgiving operator relies on EnsureLogger always assigning a logger, which
            // it does on both its success and failure paths.
            _logger!.Log(LogLevel.Info, $"FenriTro add-in connected. Mode={_connectMode}");

            _logger.Log(LogLevel.Info,
                $"Bootstrapper start requested (thread={Thread.CurrentThread.ManagedThreadId}, apartment={Thread.CurrentThread.GetApartmentState()}, appType={_applicationObject?.GetType().FullName ?? "<null>"}, addInType={_addInInstance?.GetType().FullName ?? "<null>"}).");

            try
            {
                var shimAssembly = typeof(AddinConnect).Assembly;
                // Everything is resolved relative to the shim's own location, so the bootstrapper
                // and its dependencies must sit in the same folder as this assembly.
                var shimPath = shimAssembly.Location;
                var shimDir = Path.GetDirectoryName(shimPath)!;
                var bootstrapperPath = Path.Combine(shimDir, "FenriTro.Bootstrapper.dll");
                // Registered before the bootstrapper is loaded, so the resolver is already in
                // place when the bootstrapper's own dependencies are requested.
                RegisterAssemblyResolver(shimDir);
                _logger.Log(LogLevel.Info, $"Bootstrapper resolution (shimAssembly={shimPath}, shimDir={shimDir}, bootstrapperPath={bootstrapperPath}).");

                if (!File.Exists(bootstrapperPath))
                {
                    var message = $"FenriTro bootstrapper assembly not found: {bootstrapperPath}";
                    _logger.Log(LogLevel.Fatal, message);
                    LastBootstrapError = message;
                    return;
                }

                var bootstrapperAssembly = Assembly.LoadFrom(bootstrapperPath);
                _logger.Log(LogLevel.Info, $"Bootstrapper assembly loaded (fullName={bootstrapperAssembly.FullName}).");

                // throwOnError makes a missing entry type surface as an exception, which the catch
                // below records in LastBootstrapError.
                var entryType = bootstrapperAssembly.GetType("FenriTro.Bootstrapper.BootstrapperEntry", throwOnError: true)!;
                var startMethod = entryType.GetMethod(
                    "Start",
                    BindingFlags.Public | BindingFlags.Static);

                if (startMethod == null)
                {
                    throw new InvalidOperationException("Bootstrapper entry method 'Start' was not found on FenriTro.Bootstrapper.BootstrapperEntry.");
                }

                _logger.Log(LogLevel.Info, $"Invoking bootstrapper entry point ({entryType.FullName}.{startMethod.Name}).");
                // Start receives the host application object and this logger; a return value that
                // is not IDisposable throws an InvalidCastException, which is handled like any
                // other start failure.
                _bootstrapper = (IDisposable?)startMethod.Invoke(null, new object?[] { _applicationObject, _logger });
                LastBootstrapError = null;
                _logger.Log(LogLevel.Info, $"FenriTro startup complete (bootstrapperType={_bootstrapper?.GetType().FullName ?? "<null>"}, isRunning={IsBootstrapperRunning}).");
            }
            catch (Exception ex)
            {
                // Reflection wraps exceptions thrown by Start in TargetInvocationException, so the
                // inner message is preferred as the one a user can act on.
                var message = ex.InnerException?.Message ?? ex.Message;
                LastBootstrapError = message;

                WriteStartupTrace($"StartBootstrapper failed: {message} (exceptionType={ex.GetType().FullName})", ex);
                _logger.Log(LogLevel.Fatal, $"FenriTro bootstrapper failed: {message} (exceptionType={ex.GetType().FullName})", ex);
            }
        }

        private void StopBootstrapper()
        {
            // Runs before the null check, so the resolver is removed even when no bootstrapper was
            // started.
            UnregisterAssemblyResolver();

            // The field is cleared before Stop is called, so a second StopBootstrapper call, for
            // example from OnDisconnection after OnBeginShutdown, finds null and returns early.
            var bootstrapper = _bootstrapper;
            _bootstrapper = null;

            if (bootstrapper == null)
            {
                return;
            }

            try
            {
                // Keep stop path late-bound too so shutdown never loads bootstrapper eagerly.
                var bootstrapperAssembly = bootstrapper.GetType().Assembly;
                // The entry type is taken from the assembly that defined the running instance, so
                // no new load happens by path.
                var entryType = bootstrapperAssembly.GetType("FenriTro.Bootstrapper.BootstrapperEntry", throwOnError: true)!;
                var stopMethod = entryType.GetMethod(
                    "Stop",
                    BindingFlags.Public | BindingFlags.Static);

                if (stopMethod == null)
                {
                    throw new InvalidOperationException("Bootstrapper entry method 'Stop' was not found on FenriTro.Bootstrapper.BootstrapperEntry.");
                }

                stopMethod.Invoke(null, new object?[] { bootstrapper });
            }
            catch (Exception ex)
            {
                try
                {
                    _logger?.Log(LogLevel.Warn, $"FenriTro bootstrapper stop via reflection failed: {ex.InnerException?.Message ?? ex.Message}", ex);
                }
                catch
                {
                    // Keep shutdown path non-fatal if logging fails.
                }

                // Disposal is the fallback only when the reflective Stop call fails; on success,
                // Stop alone is responsible for releasing the instance.
                try
                {
                    bootstrapper.Dispose();
                }
                catch
                {
                    // Keep shutdown path non-fatal if bootstrapper disposal fails.
                }
            }
        }

        /// <summary>
        /// Tries the shim's Logs folder, then LocalAppData\FenriTro\Logs; the first folder where the
        /// file opens wins. Never returns null: it ends with a null-writer logger.
        /// </summary>
        private static ILogger? CreateFallbackLogger(out string? activeLogPath)
        {
            activeLogPath = null;

            // An empty directory here makes the first candidate a relative Logs folder, which
            // resolves against the process's current directory.
            var shimDir = Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location) ?? string.Empty;
            var shimLogDir = Path.Combine(shimDir, "Logs");
            var localAppLogDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "FenriTro",
                "Logs");

            // The shim folder is tried first; the user's LocalApplicationData folder is used only
            // if creating the folder or opening the file there throws.
            foreach (var candidateDir in new[] { shimLogDir, localAppLogDir })
            {
                try
                {
                    if (!Directory.Exists(candidateDir))
                    {
                        Directory.CreateDirectory(candidateDir);
                    }

                    var logPath = Path.Combine(candidateDir, "addin-connect.log");
                    // Appends so earlier sessions are kept, and AutoFlush writes each entry
                    // immediately, so a host crash loses nothing that was already logged.
                    var writer = new StreamWriter(logPath, append: true, Encoding.UTF8)
                    {
                        AutoFlush = true
                    };

                    activeLogPath = logPath;
                    WriteStartupTrace($"CreateFallbackLogger selected file '{logPath}'.");

                    // ownsWriter true hands the StreamWriter to the Logger, which is expected to
                    // close it when OnDisconnection disposes the logger.
                    return new Logger(writer, RuntimeLogLevel, ownsWriter: true, logPath: logPath);
                }
                catch (Exception ex)
                {
                    WriteStartupTrace($"CreateFallbackLogger failed for directory '{candidateDir}'.", ex);
                }
            }

            WriteStartupTrace("CreateFallbackLogger exhausted all candidates; using TextWriter.Null.");

            return new Logger(TextWriter.Null, RuntimeLogLevel, ownsWriter: false);
        }

        private static void WriteStartupTrace(string message, Exception? ex = null)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            // The timestamp is UTC with milliseconds, for example "[2000-01-02 03:04:05.678 UTC]
            // message", so lines from different processes can be ordered.
            var line = $"[{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss.fff} UTC] {message}";

            lock (StartupTraceLock)
            {
                // Directories are tried in order, and the return after the first successful append
                // means each message goes to exactly one file; the later directory is used only
                // when the earlier one fails.
                foreach (var directory in StartupTraceDirectories.Value)
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(directory))
                        {
                            continue;
                        }

                        Directory.CreateDirectory(directory);
                        var tracePath = Path.Combine(directory, StartupTraceFileName);

                        var entry = ex == null
                            ? line + Environment.NewLine
                            : line + Environment.NewLine + ex + Environment.NewLine;

                        File.AppendAllText(tracePath, entry);
                        return;
                    }
                    catch
                    {
                        // Fall through to the next candidate directory.
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same two folders as CreateFallbackLogger, so the startup trace and the main log
        /// normally end up side by side.
        /// </summary>
        private static string[] CreateStartupTraceDirectories()
        {
            var shimDir = Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location) ?? string.Empty;
            var shimLogDir = Path.Combine(shimDir, "Logs");
            var localAppLogDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "FenriTro",
                "Logs");

            return new[] { shimLogDir, localAppLogDir };
        }

        private static void TrySetAddInObject(object? addInInstance, object connectObject)
        {
            if (addInInstance == null)
            {
                return;
            }

            try
            {
                // Late-bound so that no compile-time interface for the host's add-in object is
                // needed; setting Object exposes this instance to code that reads the add-in's
                // Object property.
                addInInstance.GetType().InvokeMember(
                    "Object",
                    BindingFlags.SetProperty,
                    binder: null,
                    target: addInInstance,
                    args: new[] { connectObject });
            }
            catch
            {
                // Keep startup non-fatal if host Add-in object invocation differs.
            }
        }
    }
}
