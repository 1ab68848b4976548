/*
 * Wraps the VBE component collection and exposes its count and lookups by 1-based index or by
 * name. Each successful lookup returns a new SafeVBComponent that shares the same IComGuard. Calls
 * are late-bound through dynamic and guarded by a disposal check and a guard scope. The two
 * lookups treat failure differently: by index, a null item or a COM error becomes
 * ComAccessException; by name, both become null.
 */
using System;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;

namespace FenriTro.SafeCom.Wrappers
{
    /// <summary>RAII wrapper for a VBE VBComponents COM collection.</summary>
    public sealed class SafeVBComponents : SafeComWrapper<object>
    {
        private readonly IComGuard _comGuard;

        /// <summary>Wraps a VBE VBComponents COM collection.</summary>
        public SafeVBComponents(object vbComponents, IComGuard comGuard, ILeakTracker leakTracker)
            : base(vbComponents, OwnershipKind.Owned, leakTracker)
        {
            // A null guard is rejected at construction.
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        }

        /// <summary>Gets the number of components in the collection.</summary>
        public int Count
        {
            get
            {
                ThrowIfDisposed();
                using (_comGuard.EnterComScope())
                {
                    try { return (int)((dynamic)Target).Count; }
                    catch (Exception ex) when (SafeVbe.IsComException(ex))
                    {
                        throw new ComAccessException("Failed to access VBComponents.Count.", ex)
                            { ResourceId = ResourceId, Operation = "get_Count" };
                    }
                }
            }
        }

        /// <summary>Gets the component at the given 1-based index.</summary>
        public SafeVBComponent GetComponent(int index, ILeakTracker leakTracker)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    // The index is passed to Item unchanged, so per the summary the first
                    // component is 1, not 0.
                    object comComponent = ((dynamic)Target).Item(index);
                    // This explicit null error is passed on unchanged by the catch clause that
                    // follows instead of being rewrapped as a COM failure.
                    if (comComponent == null)
                    {
                        throw new ComAccessException($"VBComponents.Item({index}) returned null.")
                            { ResourceId = ResourceId, Operation = "GetComponent" };
                    }
                    return new SafeVBComponent(comComponent, _comGuard, leakTracker);
                }
                catch (ComAccessException) { throw; }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException($"Failed to access VBComponents.Item({index}).", ex)
                        { ResourceId = ResourceId, Operation = "GetComponent" };
                }
            }
        }

        /// <summary>Gets a component by name. Returns null when not found.</summary>
        public SafeVBComponent GetComponent(string name, ILeakTracker leakTracker)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    // Item is given a string here, so the collection looks the component up by
                    // name; a failed lookup that surfaces as a COM exception is caught below and
                    // reported as null.
                    object comComponent = ((dynamic)Target).Item(name);
                    if (comComponent == null) return null;
                    return new SafeVBComponent(comComponent, _comGuard, leakTracker);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // Any COM failure accepted by the filter, not only a missing name, reads as
                    // not found.
                    return null;
                }
            }
        }

        /// <inheritdoc/>
        protected override void ReleaseComObject(object comObject)
        {
            // Plain managed objects are skipped, as Marshal.ReleaseComObject would throw for them.
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
