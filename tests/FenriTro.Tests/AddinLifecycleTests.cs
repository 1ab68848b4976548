/*
 * Drives AddinConnect through the calls the VBE makes on an add-in (OnConnection,
 * OnStartupComplete, OnBeginShutdown, OnDisconnection), each test on an STA thread from
 * MessageLoop.RunOnStaThread, and checks IsBootstrapperRunning, LastBootstrapError and the lines
 * the add-in appends to its log file. AddinLog captures the log's length before the calls, so each
 * test sees only its own lines. The second class lets a session run, edits modules through the VBE
 * objects, pumps messages until the log shows the add-in reacted, and then reads the session's
 * code cache by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using FenriTro.Bootstrapper;
using FenriTro.ComShim;
using VbeStandIn;
using Xunit;

namespace FenriTro.Tests
{
    /// <summary>
    /// Sharing the collection named after AddinConnect makes xUnit run these classes one after
    /// another, since they all use the same log file, StableBackup folder and bootstrapper assembly
    /// beside the add-in.
    /// </summary>
    [Collection(nameof(AddinConnect))]
    public class AddinLifecycleTests
    {
        [Fact]
        public void AfterStartupConnect_StartsAtOnce_AndShutdownStopsOnce()
        {
            // The loop argument gives Pump and PumpUntil, which the later tests use to let timers
            // and posted work of the add-in run on this thread.
            MessageLoop.RunOnStaThread(loop =>
            {
                // Made before OnConnection, so ReadNew returns only what this test's connection
                // wrote.
                using var log = new AddinLog();
                var vbe = StandIn.CreateVbe();
                var addin = new AddinConnect();
                var addInObject = new AddIn("FenriTro.AddIn");
                // The lifecycle methods take this array by ref; it is empty in every call here.
                Array custom = Array.Empty<object>();

                // With AfterStartup the test expects the bootstrapper to start inside OnConnection
                // itself, with no OnStartupComplete call, and expects the add-in to store itself
                // in the AddIn's Object.
                addin.OnConnection(vbe, ext_ConnectMode.ext_cm_AfterStartup, addInObject, ref custom);
                // LastBootstrapError is the failure message, so a failed start shows its reason.
                Assert.True(addin.IsBootstrapperRunning, addin.LastBootstrapError);
                Assert.Same(addin, addInObject.Object);

                // Shutdown stops the bootstrapper here; the OnDisconnection that follows must not
                // stop it a second time.
                addin.OnBeginShutdown(ref custom);
                Assert.False(addin.IsBootstrapperRunning);
                addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);

                var written = log.ReadNew();
                Assert.Contains("FenriTro started for Vbe.", written);
                // Exactly one stop line is expected across both OnBeginShutdown and
                // OnDisconnection, and it must report zero COM wrappers still held.
                Assert.Single(Regex.Matches(written, "FenriTro stopped; COM wrappers still held: 0."));
            });
        }

        [Fact]
        public void StartupConnect_WaitsForStartupComplete_AndUserCloseStops()
        {
            MessageLoop.RunOnStaThread(loop =>
            {
                var vbe = StandIn.CreateVbe();
                var addin = new AddinConnect();
                Array custom = Array.Empty<object>();

                // In Startup mode the start is deferred, so nothing runs until OnStartupComplete.
                addin.OnConnection(vbe, ext_ConnectMode.ext_cm_Startup, new AddIn("FenriTro.AddIn"), ref custom);
                Assert.False(addin.IsBootstrapperRunning);

                addin.OnStartupComplete(ref custom);
                Assert.True(addin.IsBootstrapperRunning, addin.LastBootstrapError);
                // The test expects a successful start to leave a StableBackup folder beside the
                // add-in assembly.
                Assert.True(Directory.Exists(Path.Combine(Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location)!, "StableBackup")));

                // A user close both stops the bootstrapper and clears IsConnected.
                addin.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
                Assert.False(addin.IsBootstrapperRunning);
                Assert.False(addin.IsConnected);
            });
        }

        [Fact]
        public void ExcelRefusingItsVbe_GetsTheExcelAdapter_WhoseErrorIsLogged()
        {
            MessageLoop.RunOnStaThread(loop =>
            {
                using var log = new AddinLog();
                var addin = new AddinConnect();
                Array custom = Array.Empty<object>();

                // RefusingExcel throws on reading VBE, so the start fails; OnDisconnection still
                // runs before the asserts so the error and its log line are both in place.
                addin.OnConnection(new RefusingExcel(), ext_ConnectMode.ext_cm_AfterStartup, new AddIn("FenriTro.AddIn"), ref custom);
                addin.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);

                // The stored error and the logged one share the same text, the log adding the
                // "bootstrapper failed" prefix.
                Assert.StartsWith("Failed to extract VBE from Excel.Application.", addin.LastBootstrapError);
                Assert.Contains("FenriTro bootstrapper failed: Failed to extract VBE from Excel.Application.", log.ReadNew());
            });
        }

        [Fact]
        public void AStartFailingAtItsLastStep_LeavesNothingRunning()
        {
            MessageLoop.RunOnStaThread(loop =>
            {
                // Any StableBackup folder left by an earlier test is removed so a plain file can
                // take its path.
                var backup = Path.Combine(Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location)!, "StableBackup");
                if (Directory.Exists(backup))
                {
                    Directory.Delete(backup, recursive: true);
                }

                // A file at the folder's path makes creating the StableBackup directory fail, so
                // the start fails at its last step.
                File.WriteAllText(backup, "a read-only install folder");
                try
                {
                    using var log = new AddinLog();
                    var vbe = StandIn.CreateVbe();
                    // A visible main window and a shown Module1 pane give any part of the failed
                    // start that kept running an active module to watch.
                    vbe.MainWindow.Visible = true;
                    var module = vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule;
                    module.CodePane.Show();
                    var addin = new AddinConnect();
                    Array custom = Array.Empty<object>();

                    addin.OnConnection(vbe, ext_ConnectMode.ext_cm_AfterStartup, new AddIn("FenriTro.AddIn"), ref custom);
                    // Called after an AfterStartup connection that already failed; the
                    // bootstrapper is still expected not to run.
                    addin.OnStartupComplete(ref custom);
                    Assert.False(addin.IsBootstrapperRunning);
                    Assert.NotNull(addin.LastBootstrapError);
                    // Gives timers or posted work left over from the failed start 1.5 seconds to
                    // fire before the edit.
                    loop.Pump(TimeSpan.FromMilliseconds(1500));
                    module.InsertLines(4, "    count = 1");
                    loop.Pump(TimeSpan.FromMilliseconds(1500));
                    addin.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);

                    var written = log.ReadNew();
                    Assert.DoesNotContain("Module changed", written);
                    // Two stop lines, each with zero wrappers held, are expected over the whole
                    // run, which includes the failed start and the later disconnection.
                    Assert.Equal(2, Regex.Matches(written, "FenriTro stopped; COM wrappers still held: 0.").Count);
                }
                finally
                {
                    // Removes the blocking file so later tests can create the StableBackup folder.
                    File.Delete(backup);
                }
            });
        }

        /// <summary>Excel with trust access to the VBA project object model turned off.</summary>
        public sealed class RefusingExcel
        {
            /// <summary>
            /// The name marks this object as Excel, so the add-in picks its Excel adapter for it.
            /// </summary>
            public string Name => "Microsoft Excel";

            /// <summary>
            /// Every read of VBE throws, which the add-in reports as "Failed to extract VBE from
            /// Excel.Application.".
            /// </summary>
            public object VBE => throw new System.Runtime.InteropServices.COMException("Programmatic access to Visual Basic Project is not trusted");
        }
    }

    /// <summary>
    /// Same collection as the lifecycle tests, as this session also writes the shared log and
    /// backup folder.
    /// </summary>
    [Collection(nameof(AddinConnect))]
    public class AddinLanguageEngineTests
    {
        [Fact]
        public void EditOfTheActiveModule_ReachesTheCodeCache_AndItsDiagnosticIsLogged_AndAddinModulesStayAddinModules()
        {
            MessageLoop.RunOnStaThread(loop =>
            {
                using var log = new AddinLog();
                var vbe = StandIn.CreateVbe();
                vbe.MainWindow.Visible = true;
                var module = vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule;
                module.CodePane.Show();
                var addin = new AddinConnect();
                Array custom = Array.Empty<object>();
                addin.OnConnection(vbe, ext_ConnectMode.ext_cm_AfterStartup, new AddIn("FenriTro.AddIn"), ref custom);
                try
                {
                    // ReadNew rereads everything since the reader was made, so the predicate turns
                    // true once the initial scan is logged; editing before that could race the
                    // scan.
                    loop.PumpUntil(() => log.ReadNew().Contains("Initial VBE state"));
                    module.InsertLines(4, "    count = 1");
                    loop.PumpUntil(() => log.ReadNew().Contains("SA0001"));

                    // The session lives in the private _bootstrapper field, read by reflection to
                    // reach its CodeCache.
                    var session = (BootstrapperEntry.AddinSession)typeof(AddinConnect).GetField("_bootstrapper", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(addin);
                    // The cached source must equal the module's whole text after the edit, read as
                    // Lines(1, CountOfLines).
                    Assert.Equal(module.Lines(1, module.CountOfLines), session.CodeCache.Cache.GetModule("VBAProject", "Module1")!.SourceCode);
                    Assert.Contains("Diagnostic VBAProject.Module1(4,4) SA0001_UndeclaredVariable: Variable 'count' is not declared.", log.ReadNew());
                    // Tools is the project marked as an add-in; its modules are flagged
                    // IsFromAddin in the cache.
                    Assert.True(session.CodeCache.Cache.GetModule("Tools", "Module1")!.IsFromAddin);

                    // A project added while the session runs; Type 2 is what the test pairs with
                    // IsFromAddin being true at the end.
                    var more = vbe.VBProjects.Add("MoreTools");
                    more.Type = 2;
                    // The "\r\n" makes this insert two lines at once.
                    more.VBComponents.Add(ComponentType.StdModule).CodeModule.InsertLines(1, "Sub More()\r\nEnd Sub");
                    // Item(3) is the Tools project, as the awaited "Active component:
                    // Tools.Module1" line confirms.
                    var tool = vbe.VBProjects.Item(3).VBComponents.Item("Module1").CodeModule;
                    tool.CodePane.Show();
                    // Waiting until the add-in logs the new active component ties the next edit to
                    // Tools.Module1.
                    loop.PumpUntil(() => log.ReadNew().Contains("Active component: Tools.Module1"));
                    tool.InsertLines(2, "    Beep");
                    // Both the new project's analysis and the edit to Tools must be logged; each
                    // ReadNew call reads the full text again.
                    loop.PumpUntil(() => log.ReadNew().Contains("Analysed MoreTools") && log.ReadNew().Contains("Module changed: Tools.Module1"));
                    Assert.True(session.CodeCache.Cache.GetModule("MoreTools", "Module1")!.IsFromAddin);
                    Assert.Contains("Beep", session.CodeCache.Cache.GetModule("Tools", "Module1")!.SourceCode);
                    // The edited Tools module is parsed again and must keep its add-in flag.
                    Assert.True(session.CodeCache.Cache.GetModule("Tools", "Module1")!.IsFromAddin);
                }
                finally
                {
                    // Disconnects even when an assert fails, so no session keeps running into the
                    // next test of the collection.
                    addin.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
                }
            });
        }
    }

    /// <summary>Reads what AddinConnect appended to its log file since this reader was made.</summary>
    internal sealed class AddinLog : IDisposable
    {
        /// <summary>
        /// The log file in a Logs folder beside the add-in assembly.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetDirectoryName(typeof(AddinConnect).Assembly.Location)!, "Logs", "addin-connect.log");
        private readonly long _start;

        public AddinLog()
        {
            // Byte offset where this reader's view starts; 0 when the file does not exist yet.
            _start = File.Exists(_path) ? new FileInfo(_path).Length : 0;
        }

        public string ReadNew()
        {
            // FileShare.ReadWrite lets this open succeed while the add-in still holds the file
            // open for writing; FileMode.Open throws if no log has been written yet.
            using var reader = new StreamReader(new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            reader.BaseStream.Seek(_start, SeekOrigin.Begin);
            return reader.ReadToEnd();
        }

        public void Dispose()
        {
        }
    }
}
