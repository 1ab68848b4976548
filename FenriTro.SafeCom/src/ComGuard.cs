/*
 * Counts open COM scopes and refuses to open one unless the current thread is in a single-threaded
 * apartment. EnterComScope checks the apartment state, raises a shared counter with Interlocked
 * and returns a handle whose first Dispose lowers it again. ActiveScopes reads that same counter.
 */
using System;
using System.Threading;
using FenriTro.Diagnostics;

namespace FenriTro.SafeCom
{
    public sealed class ComGuard : IComGuard
    {
        private readonly ILogger _logger;
        private int _activeScopes;

        public ComGuard(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Volatile.Read lets any thread see the latest count without a lock, but the value is only
        /// a snapshot and can change right after it is read.
        /// </summary>
        public int ActiveScopes => Volatile.Read(ref _activeScopes);

        public void EnsureStaThread()
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                throw new InvalidOperationException(
                    $"COM operations must be performed on an STA thread. Current thread apartment state: {Thread.CurrentThread.GetApartmentState()}");
            }
        }

        public IDisposable EnterComScope()
        {
            EnsureStaThread();

            // The count rises only after the STA check passes, so a call that throws leaves it
            // unchanged.
            Interlocked.Increment(ref _activeScopes);
            return new ComScope(this, _logger);
        }

        private sealed class ComScope : IDisposable
        {
            private readonly ComGuard _guard;
            private readonly ILogger _logger;
            private bool _disposed;

            public ComScope(ComGuard guard, ILogger logger)
            {
                _guard = guard;
                _logger = logger;
            }

            public void Dispose()
            {
                // Repeated Dispose calls lower the count only once. For example, open two scopes
                // and dispose one of them twice: the count is 1.
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                Interlocked.Decrement(ref _guard._activeScopes);
            }
        }
    }
}
