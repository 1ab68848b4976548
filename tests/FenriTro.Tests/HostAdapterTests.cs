/*
 * Runs VbeDirectHostAdapter and ExcelHostAdapter against the VBE object from StandIn.CreateVbe,
 * checking project and module listing, writes to module text, the active pane's selection and
 * lines, navigation, command bar controls, keystrokes and window state. WithAdapter gives each
 * test a new VBE and a connected adapter on an STA thread and disposes the adapter when the test
 * body returns. The tests pin down which calls return empty, null or false for protected or absent
 * targets and which throw.
 */
using System.IO;
using System.Linq;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration.Adapters;
using FenriTro.SafeCom;
using FenriTro.WorkspaceModel;
using VbeStandIn;
using Xunit;

namespace FenriTro.Tests
{
    public class HostAdapterTests
    {
        /// <summary>
        /// Debug level so debug paths run; TextWriter.Null discards what they write.
        /// </summary>
        private static readonly ILogger Log = new Logger(TextWriter.Null, LogLevel.Debug, ownsWriter: false);

        private static void WithAdapter(System.Action<VbeDirectHostAdapter, VBE> test)
        {
            MessageLoop.RunOnStaThread(_ =>
            {
                var vbe = StandIn.CreateVbe();
                // The using disposes the adapter after the test body, still on the STA thread.
                using var adapter = new VbeDirectHostAdapter(new ComGuard(Log), new LeakTracker(), Log);
                adapter.Connect(vbe);
                test(adapter, vbe);
            });
        }

        [Fact]
        public void ListsProjectsModulesAndSnapshots_SkippingProtectedProjects()
        {
            WithAdapter((adapter, vbe) =>
            {
                // The protected Locked project is left out, and project names match regardless of
                // case ("vbaproject").
                Assert.Equal(new[] { "VBAProject", "Tools" }, adapter.GetProjectIds());
                Assert.Equal(new[] { "Module1", "Class1" }, adapter.GetModuleNames("vbaproject"));
                // A protected project gives empty lists rather than an exception.
                Assert.Empty(adapter.GetModuleNames("Locked"));
                Assert.Empty(adapter.GetModuleSnapshots("Locked"));

                var snapshots = adapter.GetModuleSnapshots("VBAProject");
                Assert.Equal(new[] { ModuleKind.Standard, ModuleKind.Class }, snapshots.Select(s => s.ModuleKind).ToArray());
                Assert.Equal(StandIn.Module1, snapshots[0].Content);
                // A snapshot's Guid is the project name and module name joined by a dot.
                Assert.Equal("VBAProject.Module1", snapshots[0].Guid);
                // Module names also match regardless of case.
                Assert.Equal("Option Explicit", adapter.GetModuleSnapshot("VBAProject", "class1")!.Content);
                Assert.Null(adapter.GetModuleSnapshot("VBAProject", "Missing"));
                // Only the module of the add-in project Tools is returned.
                Assert.Equal("Tools.Module1", Assert.Single(adapter.GetAddInModuleSnapshots()).Guid);
            });
        }

        [Fact]
        public void WriteModuleContent_ReplacesOnlyTheChangedLines_AndRefusesProtectedOrMissingTargets()
        {
            WithAdapter((adapter, vbe) =>
            {
                // One line becomes two, so the write must both replace and insert.
                var edited = StandIn.Module1.Replace("    Debug.Print \"Hello\"", "    Debug.Print \"Hi\"\r\n    Beep");
                adapter.WriteModuleContent("VBAProject", "Module1", edited);
                Assert.Equal(edited, adapter.GetModuleSnapshot("VBAProject", "Module1")!.Content);

                // Empty content removes every line, leaving CountOfLines at 0.
                adapter.WriteModuleContent("VBAProject", "Module1", "");
                var module = vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule;
                Assert.Equal(0, module.CountOfLines);
                // With one blank line in the module, writing "Option Explicit" must replace it,
                // leaving a count of 1, not 2.
                module.InsertLines(1, "");
                adapter.WriteModuleContent("VBAProject", "Module1", "Option Explicit");
                Assert.Equal((1, "Option Explicit"), (module.CountOfLines, module.Lines(1, 1)));

                // Unlike reads, writes to a protected project, a missing module or a missing
                // project throw ComAccessException.
                Assert.Throws<ComAccessException>(() => adapter.WriteModuleContent("Locked", "Module1", "x"));
                Assert.Throws<ComAccessException>(() => adapter.WriteModuleContent("VBAProject", "Nope", "x"));
                Assert.Throws<ComAccessException>(() => adapter.WriteModuleContent("Nope", "Module1", "x"));
            });
        }

        [Fact]
        public void ActivePane_SelectionLinesAndCursorLocation()
        {
            WithAdapter((adapter, vbe) =>
            {
                // No code pane is shown yet, so there is no selection.
                Assert.False(adapter.TryGetActiveCodePaneSelection(out _, out _, out _, out _));
                vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule.CodePane.Show();

                Assert.True(adapter.TrySetActiveCodePaneSelection(8, 5));
                Assert.True(adapter.TryGetActiveCodePaneSelection(out var sl, out var sc, out var el, out var ec));
                Assert.Equal((8, 5, 8, 5), (sl, sc, el, ec));

                Assert.Equal("End Sub", adapter.GetActiveModuleLine(5));
                Assert.Equal(new[] { "End Sub", "" }, adapter.GetActiveModuleLines(5, 2));
                Assert.True(adapter.TryReplaceActiveModuleLine(4, "    Debug.Print \"Bye\""));
                Assert.True(adapter.TryInsertActiveModuleLines(4, "    Dim x As Long"));
                Assert.False(adapter.TryReplaceActiveModuleLine(99, "x"));

                Assert.True(adapter.TryGetActiveCursorLocation(out var project, out var module, out var procedure, out var lineText, out var line, out var column));
                Assert.Equal(("VBAProject", "Module1", "Twice", "Private Function Twice(ByVal n As Long) As Long", 8, 5), (project, module, procedure, lineText, line, column));
                Assert.Equal("    Debug.Print \"Bye\"", adapter.GetActiveModuleLine(5));
            });
        }

        [Fact]
        public void TryNavigateTo_ShowsTheModuleAndCentresTheClampedLine()
        {
            WithAdapter((adapter, vbe) =>
            {
                var pane = vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule.CodePane;
                // Four visible lines make the centring easy to trace.
                pane.CountOfVisibleLines = 4;

                Assert.True(adapter.TryNavigateTo("VBAProject", "Module1", 500, 0));
                Assert.Same(pane, vbe.ActiveCodePane);
                pane.GetSelection(out var line, out var column, out _, out _);
                Assert.Equal((9, 1), (line, column));
                Assert.Equal(7, pane.TopLine);
                Assert.Equal("VBAProject.Module1", adapter.GetActiveComponentId());

                // Navigation to a missing module, a protected project or a missing project returns
                // false instead of throwing.
                Assert.False(adapter.TryNavigateTo("VBAProject", "Gone", 1, 1));
                Assert.False(adapter.TryNavigateTo("Locked", "Module1", 1, 1));
                Assert.False(adapter.TryNavigateTo("Nope", "Module1", 1, 1));
            });
        }

        [Fact]
        public void ExecutesCommandBarControlById()
        {
            WithAdapter((adapter, vbe) =>
            {
                var runs = 0;
                // Id 186 is given an action that counts its runs.
                vbe.CommandBars.Add(186, "Run Sub/UserForm", () => runs++);

                Assert.True(adapter.TryExecuteVbeCommandBarControl(186));
                // An unknown id finds no control, returns false and runs nothing, so runs stays 1.
                Assert.False(adapter.TryExecuteVbeCommandBarControl(999));
                Assert.Equal(1, runs);
            });
        }

        [Fact]
        public void SendKeys_GoesToTheOfficeApplication_AndIsUnavailableForTheVbeAlone()
        {
            WithAdapter((vbeAdapter, vbe) =>
            {
                // The Office application wraps the same VBE the direct adapter holds.
                var excel = new Application("Microsoft Excel", vbe);
                using var adapter = new ExcelHostAdapter(new ComGuard(Log), new LeakTracker(), Log);
                adapter.Connect(excel);

                Assert.True(adapter.TrySendApplicationKeys("{F5}"));
                // Empty keys are refused and not sent, so ReceivedKeys holds only "{F5}".
                Assert.False(adapter.TrySendApplicationKeys(""));
                Assert.Equal(new[] { "{F5}" }, excel.ReceivedKeys);
                // The VBE adapter has no Office application to send keys to.
                Assert.False(vbeAdapter.TrySendApplicationKeys("{F5}"));
            });
        }

        [Fact]
        public void WindowStateAndActiveComponent()
        {
            WithAdapter((adapter, vbe) =>
            {
                Assert.False(adapter.IsVbeWindowVisible());
                Assert.Null(adapter.GetActiveComponentId());
                Assert.Equal(1, adapter.GetActiveCodePaneTopLine());

                vbe.MainWindow.Visible = true;
                var pane = vbe.VBProjects.Item(1).VBComponents.Item("Class1").CodeModule.CodePane;
                pane.Show();
                pane.TopLine = 3;

                Assert.True(adapter.IsVbeWindowVisible());
                // Handles come back as IntPtr, so they are compared through ToInt32.
                Assert.Equal(vbe.MainWindow.HWnd, adapter.GetVbeMainWindowHandle().ToInt32());
                Assert.Equal("VBAProject.Class1", adapter.GetActiveComponentId());
                Assert.Equal(3, adapter.GetActiveCodePaneTopLine());
                // 40 is the visible line count the pane has by default.
                Assert.Equal(40, adapter.GetActiveCodePaneCountOfVisibleLines());
                Assert.Equal(pane.Window.HWnd, adapter.GetActiveCodePaneWindowHandle().ToInt32());
                // The adapter returns the very object passed to Connect.
                Assert.Same(vbe, adapter.GetVbeComObject());
            });
        }

        [Fact]
        public void GetActiveModuleLines_ReturnsOneEmptyLineForABlankLine()
        {
            WithAdapter((adapter, vbe) =>
            {
                vbe.VBProjects.Item(1).VBComponents.Item("Module1").CodeModule.CodePane.Show();

                // A blank line yields one empty string, not an empty array.
                Assert.Equal(new[] { string.Empty }, adapter.GetActiveModuleLines(2, 1));
            });
        }
    }
}
