using System;
using System.Reflection;
using FenriTro.Diagnostics;

namespace FenriTro.SafeCom.Wrappers;

public sealed class SafeVbe : SafeComWrapper<object>
{
    private readonly IComGuard _comGuard;
    private readonly ILogger? _logger;

    /// vbext_wt_Immediate = 5; window Type for the Immediate window.
    private const int VbextWtImmediate = 5;

    public SafeVbe(object vbe, IComGuard comGuard, ILeakTracker leakTracker, ILogger? logger = null) : base(vbe, OwnershipKind.Borrowed, leakTracker)
    {
        _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        _logger = logger;
    }

    public SafeVBProjects GetVBProjects(ILeakTracker leakTracker)
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var comValue = Target.GetType().InvokeMember(
                    "VBProjects",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null,
                    Target,
                    null);
                if (comValue == null)
                {
                    throw new ComAccessException("VBE.VBProjects returned null.")
                    {
                        ResourceId = ResourceId,
                        Operation = nameof(GetVBProjects)
                    };
                }

                return new SafeVBProjects(comValue, _comGuard, leakTracker);
            }
            catch (ComAccessException)
            {
                throw;
            }
            catch (Exception ex) when (IsComException(ex))
            {
                throw new ComAccessException("Failed to access VBE.VBProjects.", ex)
                {
                    ResourceId = ResourceId,
                    Operation = nameof(GetVBProjects)
                };
            }
        }
    }

    /// <summary>
    /// Returns true when the VBE Main Window is visible.
    /// Returns false if the property cannot be read.
    /// </summary>
    public bool IsMainWindowVisible()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var mainWindow = Target.GetType().InvokeMember(
                    "MainWindow",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (mainWindow == null) return false;

                var visibleValue = mainWindow.GetType().InvokeMember(
                    "Visible",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, mainWindow, null);
                return Convert.ToBoolean(visibleValue);
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Returns the HWND of the VBE main Window, or IntPtr.Zero on failure.
    /// </summary>
    public IntPtr GetMainWindowHandle()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var mainWindow = Target.GetType().InvokeMember(
                    "MainWindow",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (mainWindow == null) return IntPtr.Zero;

                var hWndValue = mainWindow.GetType().InvokeMember(
                    "HWnd",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, mainWindow, null);
                // HWnd is widened through Int64 before building the IntPtr, so both 32-bit and
                // 64-bit handle values convert without overflow.
                return new IntPtr(Convert.ToInt64(hWndValue));
            }
            catch
            {
                return IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Resolves the qualified name of the currently active VBA component.
    ///
    /// Two strategies are tried in order:
    ///
    ///   Strategy 1 — SelectedVBComponent.
    ///   Strategy 2 — ActiveCodePane navigation to the owning VBComponent
    ///                via .CodeModule.Parent.
    ///
    /// Project name is resolved via the VBComponent's .Collection.Parent (VBProject)
    /// as the primary path, with vbComponent.Parent as a fallback.
    /// </summary>
    public string? GetActiveComponentId()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                // ------------------------------------------------------------------
                // Strategy 1: VBE.SelectedVBComponent.
                // ------------------------------------------------------------------
                try
                {
                    var selectedComp = Target.GetType().InvokeMember(
                        "SelectedVBComponent",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null, Target, null);
                    if (selectedComp != null)
                    {
                        var compName = selectedComp.GetType().InvokeMember(
                            "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                            null, selectedComp, null)?.ToString();
                        var projName = GetProjectNameFromVBComponent(selectedComp);
                        if (!string.IsNullOrEmpty(compName) && !string.IsNullOrEmpty(projName))
                            return projName + "." + compName;
                    }
                }
                catch { /* fall through */ }

                // ------------------------------------------------------------------
                // Strategy 2: ActiveCodePane -> CodeModule.Parent (the VBComponent).
                // ------------------------------------------------------------------
                try
                {
                    var activeCodePane = Target.GetType().InvokeMember(
                        "ActiveCodePane",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null, Target, null);
                    if (activeCodePane != null)
                    {
                        var codeModule = activeCodePane.GetType().InvokeMember(
                            "CodeModule",
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                            null, activeCodePane, null);
                        if (codeModule != null)
                        {
                            // CodeModule.Parent leads back to the component that owns the pane's
                            // module, so both strategies produce the same "Project.Component"
                            // form.
                            var compObj = codeModule.GetType().InvokeMember(
                                "Parent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                                null, codeModule, null);
                            if (compObj != null)
                            {
                                var compName = compObj.GetType().InvokeMember(
                                    "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                                    null, compObj, null)?.ToString();
                                var projName = GetProjectNameFromVBComponent(compObj);
                                if (!string.IsNullOrEmpty(compName) && !string.IsNullOrEmpty(projName))
                                    return projName + "." + compName;
                            }
                        }
                    }
                }
                catch { /* fall through */ }

                _logger?.Log(LogLevel.Warning,
                    "SafeVbe.GetActiveComponentId: neither SelectedVBComponent nor ActiveCodePane resolved a component.", null);
                return null;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error,
                    "SafeVbe.GetActiveComponentId: COM call failed – " + ex.Message, ex);
                return null;
            }
        }
    }

    /// <summary>
    /// Returns a <see cref="SafeCodePane"/> for VBE.ActiveCodePane, or null when no
    /// code pane is active or the call fails.
    /// Caller is responsible for disposing the returned wrapper.
    /// </summary>
    public SafeCodePane? GetActiveCodePane(ILeakTracker leakTracker)
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var comValue = Target.GetType().InvokeMember(
                    "ActiveCodePane",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                return comValue == null ? null : new SafeCodePane(comValue, _comGuard, leakTracker);
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Reads VBE.ActiveCodePane.TopLine — the 1-based line number of the topmost
    /// visible line in the active code editing window.
    ///
    /// Returns 1 as a safe default when VBE.ActiveCodePane is null or any
    /// COM error occurs.
    /// </summary>
    public int GetActiveCodePaneTopLine()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var comValue = Target.GetType().InvokeMember(
                    "ActiveCodePane",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (comValue == null)
                {
                    _logger?.Log(LogLevel.Warning,
                        "SafeVbe.GetActiveCodePaneTopLine: VBE.ActiveCodePane is null.", null);
                    return 1;
                }

                var topLineValue = comValue.GetType().InvokeMember(
                    "TopLine",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, comValue, null);
                // A null TopLine becomes 1 and any value below 1 is clamped to 1, so callers can
                // always treat the result as a 1-based line number.
                var top = topLineValue != null ? Convert.ToInt32(topLineValue) : 1;
                return Math.Max(1, top);
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error,
                    "SafeVbe.GetActiveCodePaneTopLine: COM call failed – " + ex.Message, ex);
                return 1;
            }
        }
    }

    /// <summary>
    /// Returns the HWND of the active code pane's editor window
    /// </summary>
    public IntPtr GetActiveCodePaneWindowHandle()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var comActiveCodePane = Target.GetType().InvokeMember(
                    "ActiveCodePane",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (comActiveCodePane == null)
                {
                    _logger?.Log(LogLevel.Warning,
                        "SafeVbe.GetActiveCodePaneWindowHandle: VBE.ActiveCodePane is null.", null);
                    return IntPtr.Zero;
                }

                var comWindow = comActiveCodePane.GetType().InvokeMember(
                    "Window",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, comActiveCodePane, null);
                if (comWindow == null)
                {
                    _logger?.Log(LogLevel.Warning,
                        "SafeVbe.GetActiveCodePaneWindowHandle: ActiveCodePane.Window is null.", null);
                    return IntPtr.Zero;
                }

                var hWndValue = comWindow.GetType().InvokeMember(
                    "HWnd",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, comWindow, null);
                if (hWndValue == null)
                {
                    _logger?.Log(LogLevel.Warning,
                        "SafeVbe.GetActiveCodePaneWindowHandle: Window.HWnd is null.", null);
                    return IntPtr.Zero;
                }

                // A handle that converts to zero is logged but still returned, so callers must
                // check for IntPtr.Zero themselves.
                var handle = new IntPtr(Convert.ToInt64(hWndValue));
                if (handle == IntPtr.Zero)
                {
                    _logger?.Log(LogLevel.Warning,
                        $"SafeVbe.GetActiveCodePaneWindowHandle: Window.HWnd is non-null but converts to zero " +
                        $"(rawType={hWndValue.GetType().FullName}, rawValue={hWndValue}).", null);
                }

                return handle;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error,
                    "SafeVbe.GetActiveCodePaneWindowHandle: COM call failed – " + ex.Message, ex);
                return IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Reads VBE.ActiveCodePane.CountOfVisibleLines — the number of lines the code window
    /// can currently display without scrolling.
    ///
    /// Returns 0 as a safe default when VBE.ActiveCodePane is null or any
    /// COM error occurs.
    /// </summary>
    public int GetActiveCodePaneCountOfVisibleLines()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var comValue = Target.GetType().InvokeMember(
                    "ActiveCodePane",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (comValue == null)
                {
                    _logger?.Log(LogLevel.Warning,
                        "SafeVbe.GetActiveCodePaneCountOfVisibleLines: VBE.ActiveCodePane is null.", null);
                    return 0;
                }

                var visibleValue = comValue.GetType().InvokeMember(
                    "CountOfVisibleLines",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, comValue, null);
                if (visibleValue == null) return 0;
                // Negative counts are clamped to 0, so the result is never below 0 and can be
                // added to a top line without moving backwards.
                return Math.Max(0, Convert.ToInt32(visibleValue));
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Error,
                    "SafeVbe.GetActiveCodePaneCountOfVisibleLines: COM call failed – " + ex.Message, ex);
                return 0;
            }
        }
    }

    /// <summary>
    /// Invokes an existing host command-bar control by its id.
    ///
    /// This is used for host-native actions (for example: F5) without depending on
    /// SendKeys focus routing.
    /// </summary>
    public bool TryExecuteCommandBarControl(int controlId)
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var commandBars = Target.GetType().InvokeMember(
                    "CommandBars",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
                if (commandBars == null) return false;

                // FindControl's arguments are passed by position: Type.Missing leaves the optional
                // Type, Tag and Visible parameters unset, and controlId fills the Id slot.
                var foundControl = commandBars.GetType().InvokeMember(
                    "FindControl",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null, commandBars, new object[] { Type.Missing, controlId, Type.Missing, Type.Missing });
                // A missing control returns false without an exception, the same result as a
                // failed call.
                if (foundControl == null) return false;

                foundControl.GetType().InvokeMember(
                    "Execute",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null, foundControl, null);
                // True means only that Execute returned without throwing, not that the host
                // command had any effect.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Finds the Immediate Window (Type = vbext_wt_Immediate) in VBE.Windows,
    /// makes it visible, and tries to bring it to front.
    ///
    /// Returns true on success, false when the Immediate Window cannot be located or focused.
    /// </summary>
    public bool TryFocusImmediateWindow()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                var imm = FindWindowByType(VbextWtImmediate);
                if (imm == null)
                {
                    _logger?.Log(LogLevel.Warning, "SafeVbe.TryFocusImmediateWindow: no window with Type=vbext_wt_Immediate found.", null);
                    return false;
                }
                // FocusWindow throws on failure rather than returning false, so COM errors from it
                // reach the filtered catch below.
                return FocusWindow(imm);
            }
            catch (Exception ex) when (IsComException(ex))
            {
                _logger?.Log(LogLevel.Error, "SafeVbe.TryFocusImmediateWindow: COM call failed – " + ex.Message, ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Returns the raw Window object for VBE.ActiveWindow, or null on failure.
    /// </summary>
    public object? GetActiveWindow()
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                // The returned object is not wrapped, so nothing here tracks or releases it.
                return Target.GetType().InvokeMember(
                    "ActiveWindow",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, Target, null);
            }
            catch (Exception ex) when (IsComException(ex))
            {
                _logger?.Log(LogLevel.Error, "SafeVbe.GetActiveWindow: COM call failed – " + ex.Message, ex);
                return null;
            }
        }
    }

    /// <summary>
    /// Brings a previously captured VBA window back to the front.
    ///
    /// Sets Visible = True and calls SetFocus.
    /// Returns true on success, false when the window is null or cannot be focused.
    /// </summary>
    public bool TryFocusWindow(object window)
    {
        ThrowIfDisposed();
        // A null window is rejected before entering the COM scope, so no guard is taken for it.
        if (window == null) return false;
        using (_comGuard.EnterComScope())
        {
            try
            {
                return FocusWindow(window);
            }
            catch (Exception ex) when (IsComException(ex))
            {
                _logger?.Log(LogLevel.Warning, "SafeVbe.TryFocusWindow: COM call failed – " + ex.Message, ex);
                return false;
            }
        }
    }

    // -------------------------------------------------------------------------
    // Private window helpers
    // -------------------------------------------------------------------------

    /// <summary>
    /// Sets Visible = True and calls SetFocus on a resolved VBE Window COM object.
    /// </summary>
    private static bool FocusWindow(object window)
    {
        // Set Visible = True.
        window.GetType().InvokeMember(
            "Visible",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty,
            null, window, new object[] { true });

        // Bring window to front.
        window.GetType().InvokeMember(
            "SetFocus",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
            null, window, null);

        // This always returns true; any failure comes back as an exception from the two calls
        // above.
        return true;
    }

    /// <summary>
    /// Scans VBE.Windows for a Window whose Type property equals
    /// <paramref name="windowType"/> and returns the first match, or null.
    /// </summary>
    private object? FindWindowByType(int windowType)
    {
        var windowsObj = Target.GetType().InvokeMember(
            "Windows",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
            null, Target, null);
        if (windowsObj == null) return null;

        var countVal = windowsObj.GetType().InvokeMember(
            "Count",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
            null, windowsObj, null);
        // A null Count is treated as an empty collection, so the loop below does not run.
        var count = countVal != null ? Convert.ToInt32(countVal) : 0;

        // Windows collection is 1-based.
        for (var i = 1; i <= count; i++)
        {
            var window = windowsObj.GetType().InvokeMember(
                "Item",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                null, windowsObj, new object[] { i });
            if (window == null) continue;

            var typeVal = window.GetType().InvokeMember(
                "Type",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                null, window, null);
            // Windows whose Type is null are skipped, and the first matching window is returned
            // even if a later one also matches.
            if (typeVal != null && Convert.ToInt32(typeVal) == windowType)
                return window;
        }

        return null;
    }

    /// <summary>
    /// Walks from a VBComponent COM object to the owning VBProject name.
    /// Tries VBComponent.Collection.Parent first, then Parent.
    /// </summary>
    internal static string? GetProjectNameFromVBComponent(object? vbComponent)
    {
        // Any exception on this path, including a null vbComponent, falls through to the Parent
        // path instead of escaping.
        try
        {
            // Primary: VBComponent -> Collection (VBProject.VBComponents) -> Parent (VBProject)
            var collection = vbComponent!.GetType().InvokeMember(
                "Collection", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                null, vbComponent, null);
            if (collection != null)
            {
                var vbProject = collection.GetType().InvokeMember(
                    "Parent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, collection, null);
                if (vbProject != null)
                {
                    var name = vbProject.GetType().InvokeMember(
                        "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null, vbProject, null)?.ToString();
                    // An empty project name counts as a miss, so the fallback still runs.
                    if (!string.IsNullOrEmpty(name)) return name;
                }
            }
        }
        catch { /* fall through */ }

        // Fallback: VBComponent -> Parent
        try
        {
            var parentObj = vbComponent!.GetType().InvokeMember(
                "Parent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                null, vbComponent, null);
            if (parentObj != null)
            {
                var name = parentObj.GetType().InvokeMember(
                    "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                    null, parentObj, null)?.ToString();
                if (!string.IsNullOrEmpty(name)) return name;
            }
        }
        catch { /* fall through */ }

        // Null is returned when both paths fail or both yield empty names, and callers then reject
        // the whole component id.
        return null;
    }

    /// <summary>
    /// This does nothing because the VBE is created as Borrowed.
    /// </summary>
    protected override void ReleaseComObject(object? comObject)
    {
        // VBE is borrowed from host/runtime. Never release on behalf of another process.
    }


    internal static bool IsComException(Exception ex)
    {
        // Unwrap TargetInvocationException (thrown by InvokeMember late binding) so the
        // real inner type is used for the checks below — without this, all late-bound COM
        // access errors bypass error classification.
        if (ex is System.Reflection.TargetInvocationException tie && tie.InnerException != null)
            return IsComException(tie.InnerException);
        // InvalidCastException is included because Convert and the dynamic casts used on COM
        // values can throw it.
        return (ex is System.Runtime.InteropServices.COMException)
            || (ex is InvalidCastException)
            || (ex is System.Runtime.InteropServices.InvalidComObjectException)
            || RuntimeBinderExceptionHelper.IsRuntimeBinderException(ex);
    }
}

/// <summary>
/// Helper class to detect RuntimeBinderException by its full type name.
/// </summary>
internal static class RuntimeBinderExceptionHelper
{
    internal static bool IsRuntimeBinderException(Exception? ex)
    {
        // Matching by full type name avoids a compile-time reference to the binder's exception
        // type and does not match the local class of the same simple name.
        return ex?.GetType().FullName == "Microsoft.CSharp.RuntimeBinder.RuntimeBinderException";
    }
}

/// <summary>
/// Local exception type named RuntimeBinderException. The classification above
/// matches the real binder exception by its full type name, not by this type.
/// </summary>
#pragma warning disable CS0436
internal class RuntimeBinderException : Exception
{
    public RuntimeBinderException() { }
}
#pragma warning restore CS0436
