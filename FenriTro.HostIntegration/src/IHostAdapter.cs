using System;
using System.Collections.Generic;
using FenriTro.WorkspaceModel;

namespace FenriTro.HostIntegration
{
    /// <summary>
    /// Access to one host's VBE: its projects and modules, the active code pane and host
    /// commands. Lines and columns are 1-based.
    /// </summary>
    public interface IHostAdapter : IDisposable
    {
        HostType HostType { get; }

        /// <summary>True while connected and not disposed.</summary>
        bool IsConnected { get; }

        /// <summary>Connects to the VBE of the given host application object.</summary>
        void Connect(object application);

        /// <summary>Releases the VBE; a no-op when not connected.</summary>
        void Disconnect();

        /// <summary>Names of the projects that are not protected.</summary>
        IReadOnlyList<string> GetProjectIds();

        /// <summary>Module names of a project; empty for a protected or unknown project.</summary>
        IReadOnlyList<string> GetModuleNames(string projectId);

        /// <summary>Snapshots of every module of a project; empty for a protected project.</summary>
        IReadOnlyList<IDocumentSnapshot> GetModuleSnapshots(string projectId);

        /// <summary>Snapshot of one module, or null when it cannot be read.</summary>
        IDocumentSnapshot? GetModuleSnapshot(string projectId, string moduleName);

        /// <summary>Snapshots of the modules of every readable add-in project.</summary>
        IReadOnlyList<IDocumentSnapshot> GetAddInModuleSnapshots();

        /// <summary>Replaces a module's code, changing only the lines that differ.</summary>
        void WriteModuleContent(string projectId, string moduleName, string content);

        bool IsVbeWindowVisible();

        IntPtr GetVbeMainWindowHandle();

        /// <summary>The active component as "Project.Module", or null.</summary>
        string? GetActiveComponentId();

        object? GetVbeComObject();

        int GetActiveCodePaneTopLine();

        IntPtr GetActiveCodePaneWindowHandle();

        int GetActiveCodePaneCountOfVisibleLines();

        bool TryGetActiveCodePaneSelection(out int startLine, out int startColumn, out int endLine, out int endColumn);

        /// <summary>Places the caret in the active code pane.</summary>
        bool TrySetActiveCodePaneSelection(int line, int column);

        string? GetActiveModuleLine(int line);

        string[]? GetActiveModuleLines(int startLine, int count);

        bool TryReplaceActiveModuleLine(int line, string text);

        bool TryInsertActiveModuleLines(int line, string text);

        /// <summary>The caret's project, module, procedure, line text and position.</summary>
        bool TryGetActiveCursorLocation(
            out string? projectId,
            out string? moduleName,
            out string? procedureName,
            out string? lineText,
            out int line,
            out int column);

        /// <summary>Shows a module and places the caret at the given line and column.</summary>
        bool TryNavigateTo(string projectId, string moduleName, int line, int column);

        /// <summary>Executes the host command bar control with the given id.</summary>
        bool TryExecuteVbeCommandBarControl(int controlId);

        /// <summary>Sends keystrokes through the host application's SendKeys.</summary>
        bool TrySendApplicationKeys(string keys);
    }
}
