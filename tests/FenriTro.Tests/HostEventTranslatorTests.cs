/*
 * Tests drive a HostEventTranslator against a VBE built by StandIn.CreateVbe, change that object
 * model directly and pump an STA message loop until the expected event strings appear. Listen
 * wires the pieces in order: a VbeDirectHostAdapter, connected up front unless the scenario asks
 * otherwise, is wrapped in a BusyHost proxy, the translator reads the host only through that
 * proxy, every event is appended to one shared list as a short string, and listening starts before
 * the scenario runs. BusyHost lets a scenario make a single module list read fail, and the last
 * test leaves connecting to the scenario so it can watch the first connected poll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration;
using FenriTro.HostIntegration.Adapters;
using FenriTro.SafeCom;
using VbeStandIn;
using Xunit;

namespace FenriTro.Tests
{
    public class HostEventTranslatorTests
    {
        /// <summary>
        /// 400 ms is about twenty polls at the 20 ms interval Listen sets, long enough for the
        /// translator to settle between steps.
        /// </summary>
        private static readonly TimeSpan Ticks = TimeSpan.FromMilliseconds(400);

        /// <summary>
        /// Runs the scenario against a listening translator that polls every 20 ms (idleMs when idle),
        /// through a host that the scenario can make busy; connect false leaves the adapter to connect.
        /// </summary>
        private static void Listen(Action<VBE, MessageLoop, List<string>, BusyHost> scenario, int idleMs = 20, bool connect = true)
        {
            // Everything, including the adapter and the translator, is created and used on the STA
            // thread the loop runs; ComGuard refuses to open a COM scope outside an STA thread.
            MessageLoop.RunOnStaThread(loop =>
            {
                // Debug level with TextWriter.Null logs every message and discards it; ownsWriter
                // false keeps the logger from disposing the shared null writer.
                var log = new Logger(TextWriter.Null, LogLevel.Debug, ownsWriter: false);
                var vbe = StandIn.CreateVbe();
                // Using declarations are disposed in reverse order, so the translator is disposed
                // before this adapter when the lambda ends.
                using var adapter = new VbeDirectHostAdapter(new ComGuard(log), new LeakTracker(), log);
                if (connect)
                {
                    adapter.Connect(vbe);
                }

                var host = new BusyHost(adapter);
                // The translator gets the transparent proxy cast to IHostAdapter, so each of its
                // host calls goes through BusyHost.Invoke rather than straight to the adapter.
                using var translator = new HostEventTranslator((IHostAdapter)host.GetTransparentProxy(), log, loop)
                {
                    PollIntervalMs = 20, MinActivePollIntervalMs = 20, MaxIdlePollIntervalMs = idleMs
                };
                var events = new List<string>();
                translator.ProjectAdded += (s, e) => events.Add("ProjectAdded " + e.ProjectId);
                translator.ProjectRemoved += (s, e) => events.Add("ProjectRemoved " + e.ProjectId);
                // The snapshot length is appended only when one is present, which lets tests check
                // the new content size, or see that a change came without a snapshot.
                translator.ModuleChanged += (s, e) => events.Add($"ModuleChanged {e.ProjectId}.{e.ModuleName}{(e.Snapshot == null ? "" : " " + e.Snapshot.Content.Length)}");
                translator.ModuleRemoved += (s, e) => events.Add($"ModuleRemoved {e.ProjectId}.{e.ModuleName}");
                translator.VbeOpened += (s, e) => events.Add("VbeOpened " + e.MainWindowHandle.ToInt32());
                translator.VbeClosed += (s, e) => events.Add("VbeClosed");
                translator.ActiveComponentChanged += (s, e) => events.Add($"ActiveComponentChanged {e.ProjectId}.{e.ModuleName}");
                translator.StartListening();
                // This first pump lets the translator take its baseline of the existing projects;
                // the tests expect it to raise nothing, so the first test finds VbeOpened at index
                // 0 and the empty project test ends with exactly two events.
                loop.Pump(Ticks);
                scenario(vbe, loop, events, host);
            });
        }

        /// <summary>Passes each call on to the adapter, but fails a module list read while Busy, once.</summary>
        private sealed class BusyHost : RealProxy
        {
            public BusyHost(VbeDirectHostAdapter adapter) : base(typeof(IHostAdapter)) => Adapter = adapter;

            public VbeDirectHostAdapter Adapter { get; }

            public bool Busy { get; set; }

            /// <summary>
            /// The Busy flag is cleared before the failure is returned, so exactly one
            /// GetModuleNames call fails and the next poll reads the list normally; calls to any
            /// other member pass through even while Busy.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (Busy && call.MethodName == nameof(IHostAdapter.GetModuleNames))
                {
                    Busy = false;
                    // A ReturnMessage built from an exception makes the proxy throw that
                    // ComAccessException to the caller, as if the adapter had failed.
                    return new ReturnMessage(new ComAccessException("The host is busy."), call);
                }

                // Other calls are forwarded by reflection to the real adapter with the caller's
                // arguments, reporting no out arguments.
                return new ReturnMessage(call.MethodBase.Invoke(Adapter, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void RaisesEventsForTheUsersChangesInTheVbe()
        {
            Listen((vbe, loop, events, host) =>
            {
                var project = vbe.VBProjects.Item(1);
                var module = project.VBComponents.Item("Module1").CodeModule;

                // Showing the main window is what produces the VbeOpened event asserted first
                // below.
                vbe.MainWindow.Visible = true;
                module.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                loop.Pump(Ticks);
                module.InsertLines(1, "' edited");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged VBAProject.Module1")));
                var book = vbe.VBProjects.Add("Book2");
                book.VBComponents.Add(ComponentType.StdModule);
                project.VBComponents.Remove(project.VBComponents.Item("Class1"));
                // Both events are awaited together because the test does not depend on which poll
                // reports the removal or the new project's module first.
                loop.PumpUntil(() => events.Contains("ModuleRemoved VBAProject.Class1") && events.Contains("ModuleChanged Book2.Module1"));
                vbe.VBProjects.Remove(book);
                vbe.MainWindow.Visible = false;
                loop.PumpUntil(() => events.Contains("VbeClosed"));

                Assert.Equal("VbeOpened " + vbe.MainWindow.HWnd, events[0]);
                Assert.Equal("ActiveComponentChanged VBAProject.Module1", events[1]);
                // The expected length adds 10 to Module1: the 8 characters of "' edited" plus a
                // CRLF before the original first line.
                Assert.Contains($"ModuleChanged VBAProject.Module1 {StandIn.Module1.Length + 10}", events);
                Assert.Contains("ProjectAdded Book2", events);
                Assert.Contains("ModuleChanged Book2.Module1", events);
                Assert.Contains("ModuleRemoved VBAProject.Class1", events);
                Assert.Contains("ProjectRemoved Book2", events);
                // Hiding the main window must produce the final event, after the project removal.
                Assert.Equal("VbeClosed", events[events.Count - 1]);
            });
        }
        [Fact]
        public void SwitchingTheActiveModule_RaisesNoModuleChangedUntilItIsEdited()
        {
            Listen((vbe, loop, events, host) =>
            {
                var components = vbe.VBProjects.Item(1).VBComponents;
                vbe.MainWindow.Visible = true;
                components.Item("Module1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                loop.Pump(Ticks);
                // Switching the active pane alone must raise ActiveComponentChanged but no
                // ModuleChanged, even after a further 400 ms of polling.
                components.Item("Class1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Class1"));
                loop.Pump(Ticks);
                Assert.DoesNotContain(events, e => e.StartsWith("ModuleChanged"));

                components.Item("Class1").CodeModule.InsertLines(2, "Private mName As String");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged")));
                // 40 is "Option Explicit" (15) plus CRLF (2) plus "Private mName As String" (23),
                // and Assert.Single also shows the switches raised no earlier ModuleChanged.
                Assert.Equal("ModuleChanged VBAProject.Class1 40", Assert.Single(events, e => e.StartsWith("ModuleChanged")));
            });
        }

        [Fact]
        public void AProjectWithNoModules_IsAddedOnceAndRemoved()
        {
            Listen((vbe, loop, events, host) =>
            {
                var empty = vbe.VBProjects.Add("Empty");
                loop.PumpUntil(() => events.Contains("ProjectAdded Empty"));
                loop.Pump(Ticks);
                vbe.VBProjects.Remove(empty);
                loop.PumpUntil(() => events.Contains("ProjectRemoved Empty"));

                Assert.Equal(new[] { "ProjectAdded Empty", "ProjectRemoved Empty" }, events);
            });
        }

        [Fact]
        public void ChangesJustBeforeAndAfterASwitch_RaiseModuleChanged()
        {
            Listen((vbe, loop, events, host) =>
            {
                var components = vbe.VBProjects.Item(1).VBComponents;
                vbe.MainWindow.Visible = true;
                components.Item("Module1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                // This edit lands just before the switch, with no pump in between, so the
                // translator must still report Module1 after the active module has changed.
                components.Item("Module1").CodeModule.InsertLines(1, "' a");
                components.Item("Class1").CodeModule.CodePane.Show();
                // Pumping 1 ms at a time lets the Class1 edit follow the switch almost at once,
                // instead of up to 50 ms later with PumpUntil.
                while (!events.Contains("ActiveComponentChanged VBAProject.Class1"))
                {
                    loop.Pump(TimeSpan.FromMilliseconds(1));
                }

                components.Item("Class1").CodeModule.InsertLines(1, "' b");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged VBAProject.Class1")));

                // Module1 grows by 5 ("' a" plus CRLF) and Class1 becomes 20 characters: "' b"
                // (3), CRLF (2) and "Option Explicit" (15).
                Assert.Equal(
                    new[] { $"ModuleChanged VBAProject.Module1 {StandIn.Module1.Length + 5}", "ModuleChanged VBAProject.Class1 20" },
                    events.FindAll(e => e.StartsWith("ModuleChanged")));
            });
        }

        [Fact]
        public void TypingInTheActiveModule_KeepsPollingAtTheActiveRate()
        {
            Listen((vbe, loop, events, host) =>
            {
                var module = vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule;
                vbe.MainWindow.Visible = true;
                module.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                // Thirty edits 50 ms apart take about 1.5 s; at the 1000 ms idle interval that
                // would allow only about two polls, so more than 15 ModuleChanged events show
                // polling stayed near 20 ms while the active module kept changing.
                for (var i = 0; i < 30; i++)
                {
                    module.ReplaceLine(1, "' edit " + i);
                    loop.Pump(TimeSpan.FromMilliseconds(50));
                }

                Assert.True(events.FindAll(e => e.StartsWith("ModuleChanged")).Count > 15, string.Join(", ", events));
            }, idleMs: 1000);
        }

        [Fact]
        public void TheFirstConnectedPollTakesTheBaseline_AndABusyModuleListRemovesNoModule()
        {
            Listen((vbe, loop, events, host) =>
            {
                // Listening started before the adapter was connected, so this is the translator's
                // first connected poll; the empty list after it shows that poll only records the
                // baseline.
                host.Adapter.Connect(vbe);
                loop.Pump(Ticks);
                Assert.Empty(events);

                // The next GetModuleNames read fails once; the expected events are two
                // ModuleChanged without a snapshot length and no ModuleRemoved, so the failed read
                // does not count as the modules being gone.
                host.Busy = true;
                loop.PumpUntil(() => events.Count >= 2);
                loop.Pump(Ticks);
                Assert.Equal(new[] { "ModuleChanged VBAProject.Module1", "ModuleChanged VBAProject.Class1" }, events);
            }, connect: false);
        }
    }
}
