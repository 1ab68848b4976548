using System;
using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Recognises VBA control event handlers and standard framework entry points by
    /// their naming convention rather than by parsing whatever macro references the
    /// control. This exists because sheets using VBA *form* controls declare handlers
    /// as <c>Public Sub Button1_Click()</c> with no visible <c>Application.Run</c>
    /// caller — the handler is reachable only at runtime, when the host dispatches the
    /// event. Without recognition here, downstream tools would treat every such
    /// subroutine as dead code.
    /// </summary>
    public static class VBAEventHandlerNameHeuristics
    {
        /// <summary>
        /// Known suffixes from VBA's family of control and host application events.
        /// </summary>
        private static readonly HashSet<string> KnownEventSuffixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            // Form + worksheet controls
            "Click", "DblClick", "Change", "BeforeUpdate", "AfterUpdate",
            "Enter", "Exit", "GotFocus", "LostFocus",
            "KeyDown", "KeyUp", "KeyPress",
            "MouseDown", "MouseUp", "MouseMove", "MouseWheel",

            // UserForm lifecycle
            "Initialize", "Terminate", "Activate", "Deactivate",
            "Resize", "Scroll", "Layout", "AddControl", "RemoveControl",
            "Zoom", "Error", "QueryClose",

            // Workbook / Document / Presentation lifecycle
            "WindowActivate", "WindowDeactivate", "WindowSelectionChange",
            "WindowBeforeRightClick", "WindowBeforeDoubleClick", "WindowResize",
            "DocumentBeforeClose", "DocumentBeforePrint", "DocumentBeforeSave",
            "DocumentChange", "DocumentOpen", "NewDocument",
            "MailMergeAfterMerge", "MailMergeBeforeMerge", "MailMergeBeforeRecordMerge",
            "MailMergeDataSourceLoad", "MailMergeDataSourceValidate",
            "MailMergeWizardStateChange",
            "XMLSelectionChange", "XMLValidationError",

            // Workbook / worksheet
            "BeforeClose", "BeforeSave", "BeforePrint",
            "NewSheet", "SheetActivate", "SheetDeactivate",
            "SheetBeforeDoubleClick", "SheetBeforeRightClick",
            "SheetCalculate", "SheetChange", "SheetFollowHyperlink",
            "SheetPivotTableUpdate", "SheetSelectionChange",
            "AddinInstall", "AddinUninstall",
            "RowsetComplete", "AfterXmlExport", "AfterXmlImport",
            "BeforeXmlExport", "BeforeXmlImport",
            "Load", "Open", "Close", "Unload",

            // Range / Worksheet object events (bare names without Worksheet category scoping)
            "Calculate", "SelectionChange", "FollowHyperlink", "PivotTableUpdate",

            // Access-specific
            "Current", "Delete", "Dirty", "Undo", "NotInList", "Updated",

            // PowerPoint-specific
            "SlideShowBegin", "SlideShowEnd", "SlideShowNextSlide", "SlideShowNextClick",
            "SlideShowOnNext", "SlideShowOnPrevious",
            "PresentationOpen", "PresentationClose", "PresentationSave",
            "PresentationBeforeSave", "PresentationPrint", "PresentationNewSlide",
            "NewPresentation", "AfterNewPresentation", "AfterPresentationOpen",

            // Mail-specific
            "ItemSend", "NewMailEx", "Reminder",

            // Generic application events
            "Startup", "Quit", "Timer", "Paint", "DragDrop", "DragOver",
            "BeforePaste", "BeforeDropOrPaste", "BeforeInsert", "AfterInsert",
            "BeforeDelConfirm", "AfterDelConfirm",
            "ApplyFilter", "Filter", "Page", "Print", "Retreat",
            "BeforeRightClick", "BeforeDoubleClick", "RowExit", "RowEnter",
            "New", "Sync",
            "BeforeFolderSwitch", "FolderSwitch"
        };

        /// <summary>
        /// Standalone entry points that the host calls directly without a control
        /// object (AutoExec, AutoOpen, etc.). Listed separately because
        /// the <c>Object_Event</c> shape doesn't capture them.
        /// </summary>
        private static readonly HashSet<string> KnownStandaloneEntryPoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AutoExec", "AutoNew", "AutoOpen", "AutoClose", "AutoExit", "Main"
        };

        /// <summary>
        /// Returns <c>true</c> when <paramref name="procedureName"/> matches the
        /// VBA control event naming convention or a known standalone entry point.
        /// </summary>
        /// <param name="procedureName">
        /// Pre-scope-qualification procedure name (e.g. <c>"Button1_Click"</c>,
        /// <c>"Worksheet_Activate"</c>, <c>"AutoOpen"</c>).
        /// </param>
        public static bool IsLikelyEventHandler(string procedureName)
        {
            if (string.IsNullOrEmpty(procedureName))
                return false;

            // Standalone entry points are checked on the whole name, so "AutoOpen" matches even
            // though it has no underscore.
            if (KnownStandaloneEntryPoints.Contains(procedureName))
                return true;

            // Only treat as event only when a known suffix appears after an underscore.
            // Bare suffix matches like "Change" would false-positive on a class method
            // named `Change()` — we only trust them when qualified with an object prefix.
            int lastUnderscore = procedureName.LastIndexOf('_');
            // A name starting with its last underscore ("_Click") or ending with one ("Button1_")
            // has no object prefix or no suffix, so it is rejected. Only the text after the last
            // underscore counts, e.g. "My_Button_Click" yields "Click".
            if (lastUnderscore <= 0 || lastUnderscore == procedureName.Length - 1)
                return false;

            // The suffix lookup ignores case, so "Button1_click" matches "Click". Any prefix is
            // accepted, since the object name is not checked.
            string suffix = procedureName.Substring(lastUnderscore + 1);
            return KnownEventSuffixes.Contains(suffix);
        }
    }
}
