using System;
using System.Collections.Generic;
using System.IO;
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
        private static readonly TimeSpan Ticks = TimeSpan.FromMilliseconds(400);

        /// <summary>Runs the scenario against a listening translator that polls every 20 ms.</summary>
        private static void Listen(Action<VBE, MessageLoop, List<string>> scenario)
        {
            MessageLoop.RunOnStaThread(loop =>
            {
                var log = new Logger(TextWriter.Null, LogLevel.Debug, ownsWriter: false);
                var vbe = StandIn.CreateVbe();
                using var adapter = new VbeDirectHostAdapter(new ComGuard(log), new LeakTracker(), log);
                adapter.Connect(vbe);
                using var translator = new HostEventTranslator(adapter, log, loop)
                {
                    PollIntervalMs = 20, MinActivePollIntervalMs = 20, MaxIdlePollIntervalMs = 20
                };
                var events = new List<string>();
                translator.ProjectAdded += (s, e) => events.Add("ProjectAdded " + e.ProjectId);
                translator.ProjectRemoved += (s, e) => events.Add("ProjectRemoved " + e.ProjectId);
                translator.ModuleChanged += (s, e) => events.Add($"ModuleChanged {e.ProjectId}.{e.ModuleName}{(e.Snapshot == null ? "" : " " + e.Snapshot.Content.Length)}");
                translator.ModuleRemoved += (s, e) => events.Add($"ModuleRemoved {e.ProjectId}.{e.ModuleName}");
                translator.VbeOpened += (s, e) => events.Add("VbeOpened " + e.MainWindowHandle.ToInt32());
                translator.VbeClosed += (s, e) => events.Add("VbeClosed");
                translator.ActiveComponentChanged += (s, e) => events.Add($"ActiveComponentChanged {e.ProjectId}.{e.ModuleName}");
                translator.StartListening();
                loop.Pump(Ticks);
                scenario(vbe, loop, events);
            });
        }

        [Fact]
        public void RaisesEventsForTheUsersChangesInTheVbe()
        {
            Listen((vbe, loop, events) =>
            {
                var project = vbe.VBProjects.Item(1);
                var module = project.VBComponents.Item("Module1").CodeModule;

                vbe.MainWindow.Visible = true;
                module.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                loop.Pump(Ticks);
                module.InsertLines(1, "' edited");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged VBAProject.Module1")));
                var book = vbe.VBProjects.Add("Book2");
                book.VBComponents.Add(ComponentType.StdModule);
                project.VBComponents.Remove(project.VBComponents.Item("Class1"));
                loop.PumpUntil(() => events.Contains("ModuleRemoved VBAProject.Class1") && events.Contains("ModuleChanged Book2.Module1"));
                vbe.VBProjects.Remove(book);
                vbe.MainWindow.Visible = false;
                loop.PumpUntil(() => events.Contains("VbeClosed"));

                Assert.Equal("VbeOpened " + vbe.MainWindow.HWnd, events[0]);
                Assert.Equal("ActiveComponentChanged VBAProject.Module1", events[1]);
                Assert.Contains($"ModuleChanged VBAProject.Module1 {StandIn.Module1.Length + 10}", events);
                Assert.Contains("ProjectAdded Book2", events);
                Assert.Contains("ModuleChanged Book2.Module1", events);
                Assert.Contains("ModuleRemoved VBAProject.Class1", events);
                Assert.Contains("ProjectRemoved Book2", events);
                Assert.Equal("VbeClosed", events[events.Count - 1]);
            });
        }
        [Fact]
        public void SwitchingTheActiveModule_RaisesNoModuleChangedUntilItIsEdited()
        {
            Listen((vbe, loop, events) =>
            {
                var components = vbe.VBProjects.Item(1).VBComponents;
                vbe.MainWindow.Visible = true;
                components.Item("Module1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                loop.Pump(Ticks);
                components.Item("Class1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Class1"));
                loop.Pump(Ticks);
                Assert.DoesNotContain(events, e => e.StartsWith("ModuleChanged"));

                components.Item("Class1").CodeModule.InsertLines(2, "Private mName As String");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged")));
                Assert.Equal("ModuleChanged VBAProject.Class1 40", Assert.Single(events, e => e.StartsWith("ModuleChanged")));
            });
        }

        [Fact]
        public void AProjectWithNoModules_IsAddedOnceAndRemoved()
        {
            Listen((vbe, loop, events) =>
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
            Listen((vbe, loop, events) =>
            {
                var components = vbe.VBProjects.Item(1).VBComponents;
                vbe.MainWindow.Visible = true;
                components.Item("Module1").CodeModule.CodePane.Show();
                loop.PumpUntil(() => events.Contains("ActiveComponentChanged VBAProject.Module1"));
                components.Item("Module1").CodeModule.InsertLines(1, "' a");
                components.Item("Class1").CodeModule.CodePane.Show();
                while (!events.Contains("ActiveComponentChanged VBAProject.Class1"))
                {
                    loop.Pump(TimeSpan.FromMilliseconds(1));
                }

                components.Item("Class1").CodeModule.InsertLines(1, "' b");
                loop.PumpUntil(() => events.Exists(e => e.StartsWith("ModuleChanged VBAProject.Class1")));

                Assert.Equal(
                    new[] { $"ModuleChanged VBAProject.Module1 {StandIn.Module1.Length + 5}", "ModuleChanged VBAProject.Class1 20" },
                    events.FindAll(e => e.StartsWith("ModuleChanged")));
            });
        }
    }
}
