/*
 * Adapts a standalone VBE session, where the object handed in already is the VBE, so ExtractVbe
 * returns it unchanged. For SendKeys an owning Office Application must still be found: the Running
 * Object Table is scanned, each registered object's VBE property is read late-bound, and the first
 * whose VBE has the same COM identity as this session's is chosen. Every COM reference taken
 * during the scan is released in nested finally blocks. Any failure or miss is logged and yields
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using FenriTro.Diagnostics;
using FenriTro.HostIntegration;
using FenriTro.SafeCom;

namespace FenriTro.HostIntegration.Adapters
{
    /// <summary>
    /// Host adapter for a standalone VBE session.
    /// The Application object IS the VBE.
    ///
    /// SendKeys foreground check: the real Office Application is found by
    /// walking the Running Object Table (ROT) via
    /// <c>GetRunningObjectTable</c> + <c>IRunningObjectTable.EnumRunning</c> and looking for
    /// an object whose <c>VBE</c> property is the same COM object as the one
    /// passed in.
    ///
    /// Failures fall back to <c>null</c>.
    /// </summary>
    public sealed class VbeDirectHostAdapter : VbeHostAdapterBase
    {
        /// <summary>
        /// Returns an HRESULT instead of throwing; the caller treats any nonzero value as failure.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable pprot);

        [DllImport("ole32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

        public VbeDirectHostAdapter(IComGuard comGuard, ILeakTracker leakTracker, ILogger logger, IBeepInterceptor? beepInterceptor = null)
            : base(HostType.Vbe, comGuard, leakTracker, logger, beepInterceptor)
        {
        }

        protected override object? ExtractVbe(object? application)
        {
            // In standalone VBE the application IS the VBE itself.
            return application;
        }

        /// <summary>
        /// The search keys on vbeObject alone, since in this mode there is no separate Application
        /// to pass through.
        /// </summary>
        protected override object? ResolveApplicationForSendKeys(object? application, object? vbeObject)
        {
            try
            {
                var hostApp = FindHostApplicationViaRunningObjectTable(vbeObject!);
                // A hit is logged at debug level with the found object's runtime type, a miss as a
                // warning.
                _logger?.Log(
                    hostApp != null ? LogLevel.Debug : LogLevel.Warning,
                    hostApp != null
                        ? $"VbeDirectHostAdapter.ResolveApplicationForSendKeys: found host Application via ROT scan (type={hostApp.GetType().FullName})."
                        : "VbeDirectHostAdapter.ResolveApplicationForSendKeys: ROT scan found no Application object whose .VBE matches this session - TrySendApplicationKeys will be unavailable.");
                return hostApp;
            }
            catch (Exception ex)
            {
                // Any exception from the scan, such as a null vbeObject rejected when its IUnknown
                // is taken, is logged and turned into null.
                _logger?.Log(LogLevel.Warning, "VbeDirectHostAdapter.ResolveApplicationForSendKeys: ROT scan failed - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Iterate the Running Object Table for any object
        /// whose <c>VBE</c> property is the same COM object as the supplied one.
        /// Returns null if no match is found.
        /// </summary>
        private object? FindHostApplicationViaRunningObjectTable(object vbeObject)
        {
            // A failing HRESULT or a missing table ends the search with no result.
            if (GetRunningObjectTable(0, out var rot) != 0 || rot == null)
            {
                return null;
            }

            try
            {
                // The IUnknown pointer is the VBE's COM identity; taking it adds a reference that
                // the matching finally releases.
                IntPtr vbeUnknown = Marshal.GetIUnknownForObject(vbeObject);
                try
                {
                    rot.EnumRunning(out var enumMoniker);
                    if (enumMoniker == null)
                    {
                        return null;
                    }

                    try
                    {
                        CreateBindCtx(0, out var bindCtx);
                        var monikerBuffer = new IMoniker[1];
                        // Next returns zero only when it fetched the one requested moniker; any
                        // other code, such as S_FALSE at the end of the table, stops the loop.
                        while (enumMoniker.Next(1, monikerBuffer, IntPtr.Zero) == 0)
                        {
                            var moniker = monikerBuffer[0];
                            try
                            {
                                // Entries that cannot be fetched are skipped rather than aborting
                                // the scan.
                                var candidate = TryGetRunningObject(rot, moniker);
                                if (candidate == null)
                                {
                                    continue;
                                }

                                if (IsMatchingVbe(candidate, vbeUnknown))
                                {
                                    // The first match wins; the finally blocks still release the
                                    // moniker, enumerator, VBE pointer and table on the way out.
                                    return candidate;
                                }
                            }
                            finally
                            {
                                Marshal.ReleaseComObject(moniker);
                            }
                        }
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(enumMoniker);
                    }
                }
                finally
                {
                    Marshal.Release(vbeUnknown);
                }
            }
            finally
            {
                // Released last, after everything obtained through it.
                Marshal.ReleaseComObject(rot);
            }

            return null;
        }

        private static object? TryGetRunningObject(IRunningObjectTable rot, IMoniker moniker)
        {
            try
            {
                rot.GetObject(moniker, out var obj);
                return obj;
            }
            catch (COMException)
            {
                return null;
            }
        }

        private static bool IsMatchingVbe(object candidate, IntPtr vbeUnknown)
        {
            object? candidateVbe;
            try
            {
                // Reads VBE by reflection-based late binding; objects without such a property
                // throw and count as no match.
                candidateVbe = candidate.GetType().InvokeMember(
                    "VBE",
                    System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                    null,
                    candidate,
                    null);
            }
            catch
            {
                return false;
            }

            if (candidateVbe == null)
            {
                return false;
            }

            IntPtr candidateVbeUnknown = Marshal.GetIUnknownForObject(candidateVbe);
            try
            {
                // Equal IUnknown pointers mean the same COM object even when reached through
                // different wrappers, which makes this the identity test.
                return candidateVbeUnknown == vbeUnknown;
            }
            finally
            {
                // Balances the reference added by GetIUnknownForObject, whichever way the
                // comparison exits.
                Marshal.Release(candidateVbeUnknown);
            }
        }
    }
}
