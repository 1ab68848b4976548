using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenriTro.ComShim;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration;
using FenriTro.HostIntegration.Adapters;
using FenriTro.SafeCom;

namespace FenriTro.Bootstrapper
{
    /// <summary>
    /// The start of the add-in: AddinConnect loads this assembly from its own folder and calls
    /// Start on connection and Stop on shutdown.
    /// </summary>
    public static class BootstrapperEntry
    {
        /// <summary>
        /// Connects the host adapter to the application's VBE, loads its modules into the language
        /// engine's code cache, starts the event translator on the calling (host) thread's context
        /// and marks this version as stable.
        /// </summary>
        public static IDisposable Start(object application, ILogger logger)
        {
            var comGuard = new ComGuard(logger);
            var leakTracker = new LeakTracker();
            var beepInterceptor = new BeepInterceptor(logger);
            var adapter = CreateAdapter(application, comGuard, leakTracker, logger, beepInterceptor);
            var translator = new HostEventTranslator(adapter, logger, SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext());
            translator.ProjectAdded += (s, e) => logger.Log(LogLevel.Info, $"Project added: {e.ProjectId}");
            translator.ProjectRemoved += (s, e) => logger.Log(LogLevel.Info, $"Project removed: {e.ProjectId}");
            translator.ModuleChanged += (s, e) => logger.Log(LogLevel.Info, $"Module changed: {e.ProjectId}.{e.ModuleName}");
            translator.ModuleRemoved += (s, e) => logger.Log(LogLevel.Info, $"Module removed: {e.ProjectId}.{e.ModuleName}");
            translator.VbeOpened += (s, e) => logger.Log(LogLevel.Info, $"VBE opened (hwnd=0x{e.MainWindowHandle.ToInt64():X}).");
            translator.VbeClosed += (s, e) => logger.Log(LogLevel.Info, "VBE closed.");
            translator.ActiveComponentChanged += (s, e) => logger.Log(LogLevel.Info, $"Active component: {e.ProjectId}.{e.ModuleName}");
            var codeCache = new CodeCacheSync(adapter, logger);
            var session = new AddinSession(logger, leakTracker, beepInterceptor, adapter, translator, codeCache);
            try
            {
                adapter.Connect(application);
                codeCache.LoadAll();
                codeCache.Attach(translator);
                translator.StartListening();

                new RollbackManager(logger).MarkCurrentAsStable();
            }
            catch
            {
                // A failed start stops and releases what it set going before the error goes up.
                session.Dispose();
                throw;
            }

            logger.Log(LogLevel.Info, $"FenriTro started for {adapter.HostType}.");
            return session;
        }

        public static void Stop(IDisposable instance)
        {
            instance?.Dispose();
        }

        /// <summary>
        /// The VBE itself, known by its VBProjects, connects directly; an Office application is
        /// told by its Name.
        /// </summary>
        private static IHostAdapter CreateAdapter(object application, IComGuard comGuard, ILeakTracker leakTracker, ILogger logger, IBeepInterceptor beepInterceptor)
        {
            try
            {
                application.GetType().InvokeMember("VBProjects", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, application, null);
                return new VbeDirectHostAdapter(comGuard, leakTracker, logger, beepInterceptor);
            }
            catch (Exception ex) when (ex is MissingMemberException || ex is TargetInvocationException || ex is System.Runtime.InteropServices.COMException)
            {
                // Not the VBE: an Office application, told by its Name below.
            }

            string name = Convert.ToString(application.GetType().InvokeMember("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, application, null));
            if (name.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
                return new ExcelHostAdapter(comGuard, leakTracker, logger, beepInterceptor);
            if (name.IndexOf("Access", StringComparison.OrdinalIgnoreCase) >= 0)
                return new AccessHostAdapter(comGuard, leakTracker, logger, beepInterceptor);
            if (name.IndexOf("PowerPoint", StringComparison.OrdinalIgnoreCase) >= 0)
                return new PowerPointHostAdapter(comGuard, leakTracker, logger, beepInterceptor);
            throw new NotSupportedException($"FenriTro does not support the host application '{name}'.");
        }

        /// <summary>What Start set going; disposing it stops them in reverse order.</summary>
        internal sealed class AddinSession : IDisposable
        {
            private readonly ILogger _logger;
            private readonly LeakTracker _leakTracker;
            private readonly IBeepInterceptor _beepInterceptor;
            private readonly IHostAdapter _adapter;
            private readonly IHostEventTranslator _translator;
            private bool _disposed;

            /// <summary>The language engine's view of the host's modules.</summary>
            public CodeCacheSync CodeCache { get; }

            public AddinSession(ILogger logger, LeakTracker leakTracker, IBeepInterceptor beepInterceptor, IHostAdapter adapter, IHostEventTranslator translator, CodeCacheSync codeCache)
            {
                CodeCache = codeCache;
                _logger = logger;
                _leakTracker = leakTracker;
                _beepInterceptor = beepInterceptor;
                _adapter = adapter;
                _translator = translator;
            }

            public void Dispose()
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                _translator.StopListening();
                _translator.Dispose();
                _adapter.Dispose();
                _beepInterceptor.Dispose();

                var live = _leakTracker.GetLiveResourceIds();
                _logger.Log(live.Count == 0 ? LogLevel.Info : LogLevel.Warn,
                    $"FenriTro stopped; COM wrappers still held: {live.Count}{(live.Count == 0 ? string.Empty : " (" + string.Join(", ", live) + ")")}.");
            }
        }
    }
}
