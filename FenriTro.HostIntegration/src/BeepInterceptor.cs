/*
 * Mutes the Windows system beep for a time window through SystemParametersInfoW, and turns it back
 * on when a one-shot timer fires or the object is disposed. SuppressBeep reads the current beep
 * setting, switches it off only if it was on, and records that it did so in _suppressed.
 * RestoreNow undoes that once and clears the flag. All three entry points take _gate. The timer
 * callback reaches RestoreNow on a thread-pool thread, so the flag and the timer field are changed
 * only under that lock.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using FenriTro.Diagnostics;

namespace FenriTro.HostIntegration
{
    /// <summary>
    /// Temporarily switches off the system beep and restores it after a delay.
    /// </summary>
    public sealed class BeepInterceptor : IBeepInterceptor
    {
        /// <summary>
        /// These SPI action codes are passed as uiAction. GETBEEP writes the current setting into
        /// pvParam; SETBEEP takes the new setting from uiParam.
        /// </summary>
        private const uint SPI_GETBEEP = 0x0001;
        private const uint SPI_SETBEEP = 0x0002;

        /// <summary>
        /// Both externs bind the same native entry point with different pvParam shapes: a ref bool
        /// for reading, and a plain pointer passed as zero for writing.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfoW", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SystemParametersInfoGetBeep(
            uint uiAction,
            uint uiParam,
            [MarshalAs(UnmanagedType.Bool)] ref bool pvParam,
            uint fWinIni);

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfoW", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SystemParametersInfoSetBeep(
            uint uiAction,
            uint uiParam,
            IntPtr pvParam,
            uint fWinIni);

        private readonly ILogger _logger;
        private readonly object _gate = new object();

        /// <summary>
        /// One-shot timer whose due time marks the end of the current suppression window; every
        /// SuppressBeep call replaces it.
        /// </summary>
        private Timer _restoreTimer;
        /// <summary>
        /// Beep setting captured before muting; RestoreNow writes it back as uiParam 1 or 0.
        /// </summary>
        private bool _originalBeepEnabled;
        /// <summary>
        /// True only between a successful mute and the next RestoreNow. It stops a second capture,
        /// which would record the already muted state as the original.
        /// </summary>
        private bool _suppressed;
        private bool _disposed;

        public BeepInterceptor(ILogger logger)
        {
            _logger = logger;
        }

        public void SuppressBeep(int milliseconds)
        {
            // A zero or negative duration does nothing. The disposal check is repeated under the
            // lock, because Dispose may run between here and taking it.
            if (milliseconds <= 0 || _disposed)
            {
                return;
            }

            lock (_gate)
            {
                if (_disposed)
                {
                    return;
                }

                try
                {
                    // Only the first call of a window talks to the OS; later calls inside the
                    // window just push the timer out.
                    if (!_suppressed)
                    {
                        // Capture current Beep-enabled state before disabling it.
                        bool enabled = true;
                        bool getOk = SystemParametersInfoGetBeep(SPI_GETBEEP, 0, ref enabled, 0);
                        // Returning here leaves _suppressed false and starts no timer, so nothing
                        // is restored later.
                        if (!getOk)
                        {
                            _logger?.Log(LogLevel.Debug, "BeepInterceptor: SPI_GETBEEP failed; not suppressing.");
                            return;
                        }

                        if (!enabled)
                        {
                            // Beep is already off - no need to touch anything.
                            return;
                        }

                        bool setOk = SystemParametersInfoSetBeep(SPI_SETBEEP, 0, IntPtr.Zero, 0);
                        if (!setOk)
                        {
                            _logger?.Log(LogLevel.Debug, "BeepInterceptor: SPI_SETBEEP(off) failed; not suppressing.");
                            return;
                        }

                        // State is committed only after the OS accepted the mute, so RestoreNow
                        // writes back only a setting this class itself turned off.
                        _originalBeepEnabled = enabled;
                        _suppressed = true;
                    }

                    // Restart timer each call so repeated errors keep silence.
                    _restoreTimer?.Dispose();
                    // The due time is milliseconds and the period is Infinite, so the timer fires
                    // once. For example, calls at t=0 and t=300 with 1000 each restore at t=1300,
                    // not at t=1000.
                    _restoreTimer = new Timer(_ => RestoreNow(), null, milliseconds, Timeout.Infinite);
                }
                catch (Exception ex)
                {
                    // The lock is re-entrant on the same thread, so the RestoreNow call inside
                    // this catch does not block on _gate.
                    _logger?.Log(LogLevel.Warning, "BeepInterceptor: SuppressBeep failed - " + ex.Message, ex);
                    // Best-effort restore if something went sideways.
                    RestoreNow();
                }
            }
        }

        private void RestoreNow()
        {
            lock (_gate)
            {
                // No-op when nothing was muted, so a timer firing after Dispose, or a second
                // restore, has no effect.
                if (!_suppressed)
                {
                    return;
                }

                try
                {
                    SystemParametersInfoSetBeep(SPI_SETBEEP, _originalBeepEnabled ? 1u : 0u, IntPtr.Zero, 0);
                }
                catch (Exception ex)
                {
                    _logger?.Log(LogLevel.Warning, "BeepInterceptor: restore failed - " + ex.Message, ex);
                }
                finally
                {
                    // Cleared even if the native call throws, so a failed restore is not tried
                    // again on every later call.
                    _suppressed = false;
                }
            }
        }

        public void Dispose()
        {
            lock (_gate)
            {
                if (_disposed)
                {
                    return;
                }

                // Later SuppressBeep calls see _disposed and return. The pending timer is dropped
                // so it can't fire again, and the restore runs right away instead of at the end of
                // the window.
                _disposed = true;
                _restoreTimer?.Dispose();
                _restoreTimer = null;
            }

            // Restore after disposal so shutdown always puts the system back.
            RestoreNow();
        }
    }
}
