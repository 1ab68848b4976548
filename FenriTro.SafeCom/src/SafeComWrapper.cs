/*
 * Holds a COM object for a derived class, gives it a unique resource id and reports acquire and
 * release to an optional leak tracker. Dispose and the finalizer both run Dispose(bool) at most
 * once. Only an explicit Dispose on an Owned target calls the ReleaseComObject hook and drops the
 * reference, while both paths report the release.
 */
using System;

namespace FenriTro.SafeCom
{
    public abstract class SafeComWrapper<T> : ISafeComWrapper<T>, ISafeComWrapper, IDisposable, IComOwnership where T : class
    {
        private volatile bool _disposed;
        private T _target;
        private readonly Diagnostics.ILeakTracker _leakTracker;

        protected SafeComWrapper(T target, OwnershipKind ownership, Diagnostics.ILeakTracker leakTracker)
        {
            _target = target ?? throw new ArgumentNullException(nameof(target));
            _leakTracker = leakTracker;
            Ownership = ownership;
            // The id is the type name, an underscore and a GUID of 32 hex digits, so two wrappers
            // of the same type report distinct ids.
            ResourceId = $"{GetType().Name}_{Guid.NewGuid():N}";

            _leakTracker?.TrackAcquire(GetType().Name, ResourceId);
        }

        /// <summary>
        /// Returns false after disposal and, unlike Target, never throws.
        /// </summary>
        public bool IsConnected => !_disposed && _target != null;
        public string ResourceId { get; }
        public OwnershipKind Ownership { get; }

        public T Target
        {
            get
            {
                ThrowIfDisposed();
                return _target;
            }
        }

        protected void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        /// <summary>
        /// Does nothing by default. It runs only from an explicit Dispose, and only for Owned
        /// ownership.
        /// </summary>
        protected virtual void ReleaseComObject(T comObject)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // Set first, so a repeated call returns early and the tracker records a single
            // release.
            _disposed = true;

            // On the finalizer path disposing is false, so the target is neither released nor
            // cleared, and only the tracker is told.
            if (disposing && _target != null)
            {
                // Only call ReleaseComObject for owned COM objects
                // For borrowed references, we should not release
                if (Ownership == OwnershipKind.Owned)
                {
                    ReleaseComObject(_target);
                }

                _target = null;
            }

            _leakTracker?.TrackRelease(GetType().Name, ResourceId);
        }

        ~SafeComWrapper()
        {
            Dispose(false);
        }
    }
}
