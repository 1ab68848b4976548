/*
 * Wraps a VBE code pane COM object and exposes its selection, visibility, scrolling and code
 * module through late-bound reflection calls. Every public member first checks that the wrapper is
 * not disposed, then makes its call inside a scope taken from the shared IComGuard. COM failures
 * accepted by SafeVbe.IsComException are handled in two ways. The Try methods,
 * GetCountOfVisibleLines and GetCodeModule return false, 0 or null. SetSelection and Show rethrow
 * them as ComAccessException tagged with the resource id and operation name. The wrapper is built
 * with owned ownership and releases the pane through ReleaseComObject.
 */
using System;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;

namespace FenriTro.SafeCom.Wrappers
{
    /// <summary>RAII wrapper for a VBE CodePane COM object.</summary>
    public sealed class SafeCodePane : SafeComWrapper<object>
    {
        /// <summary>
        /// Guard passed on to any SafeCodeModule this pane hands out; each COM call runs inside a
        /// scope it opens.
        /// </summary>
        private readonly IComGuard _comGuard;

        /// <summary>Wraps a VBE CodePane COM object.</summary>
        public SafeCodePane(object codePane, IComGuard comGuard, ILeakTracker leakTracker)
            : base(codePane, OwnershipKind.Owned, leakTracker)
        {
            // A null guard fails construction at once rather than at the first COM call.
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        }

        /// <summary>
        /// Gets the current selection as 1-based line and column.
        /// Returns false when the pane has no selection.
        /// </summary>
        public bool TryGetSelection(out int startLine, out int startColumn,
                                    out int endLine, out int endColumn)
        {
            // All four outs are zeroed first so the catch path, which returns false, still leaves
            // them defined as 0.
            startLine = startColumn = endLine = endColumn = 0;
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    // The boxed zeros are overwritten in place by the call, so the results are
                    // read back from this same array afterwards.
                    object[] args = { 0, 0, 0, 0 };
                    // Marks all four arguments as by-reference so the COM binder copies
                    // GetSelection's output values back into args.
                    var mods = new System.Reflection.ParameterModifier(4);
                    mods[0] = mods[1] = mods[2] = mods[3] = true;

                    Target.GetType().InvokeMember("GetSelection",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.InvokeMethod,
                        null, Target, args,
                        new[] { mods }, null, null);

                    startLine   = Convert.ToInt32(args[0]);
                    startColumn = Convert.ToInt32(args[1]);
                    endLine     = Convert.ToInt32(args[2]);
                    endColumn   = Convert.ToInt32(args[3]);
                    return startLine > 0 && startColumn > 0;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // Exceptions the filter rejects are not caught here and propagate to the
                    // caller.
                    return false;
                }
            }
        }

        /// <summary>Sets the pane selection. Lines and columns are 1-based.</summary>
        public void SetSelection(int startLine, int startColumn,
                                 int endLine, int endColumn)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    // Values are not range-checked here; any COM error they cause becomes a
                    // ComAccessException below.
                    Target.GetType().InvokeMember("SetSelection",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.InvokeMethod,
                        null, Target,
                        new object[] { startLine, startColumn, endLine, endColumn });
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // The original exception is kept as the inner exception, and ResourceId and
                    // Operation let callers tell which wrapper and which call failed.
                    throw new ComAccessException("Failed to set CodePane selection.", ex)
                        { ResourceId = ResourceId, Operation = "SetSelection" };
                }
            }
        }

        /// <summary>
        /// Ensures this pane is visible and focused in the VBE IDE.
        /// </summary>
        public void Show()
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    Target.GetType().InvokeMember("Show",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.InvokeMethod,
                        null, Target, null);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to show CodePane.", ex)
                        { ResourceId = ResourceId, Operation = "Show" };
                }
            }
        }

        /// <summary>Sets the top visible line. Returns false on COM failure.</summary>
        public bool TrySetTopLine(int topLine)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    // TopLine is a property, so it is assigned with SetProperty binding rather
                    // than invoked as a method.
                    Target.GetType().InvokeMember("TopLine",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.SetProperty,
                        null, Target, new object[] { topLine });
                    return true;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // A false result carries no detail; the caught exception is dropped.
                    return false;
                }
            }
        }

        /// <summary>Gets the number of lines visible in the viewport. Returns 0 on COM failure.</summary>
        public int GetCountOfVisibleLines()
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    object result = Target.GetType().InvokeMember("CountOfVisibleLines",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.GetProperty,
                        null, Target, null);
                    // A null property value maps to 0, the same value returned on COM failure, so
                    // callers cannot tell an empty viewport from an error.
                    return result != null ? Convert.ToInt32(result) : 0;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return 0;
                }
            }
        }

        /// <summary>Gets this CodePane's CodeModule as a SafeCodeModule.</summary>
        public SafeCodeModule GetCodeModule(ILeakTracker leakTracker)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    object modCom = Target.GetType().InvokeMember("CodeModule",
                        System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.GetProperty,
                        null, Target, null);

                    // Both a null CodeModule and a COM failure yield null here, unlike
                    // SafeVBComponent.GetCodeModule, which throws. The new wrapper records with
                    // the tracker passed to this call and shares this pane's guard; the caller is
                    // responsible for disposing it.
                    return modCom != null ? new SafeCodeModule(modCom, _comGuard, leakTracker) : null;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return null;
                }
            }
        }

        /// <inheritdoc/>
        protected override void ReleaseComObject(object comObject)
        {
            // Only COM objects are released, since Marshal.ReleaseComObject throws
            // ArgumentException for a plain managed object.
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
