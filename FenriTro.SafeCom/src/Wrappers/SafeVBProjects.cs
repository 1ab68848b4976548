/*
 * Wraps a VBProjects COM collection that it owns, and gives its size and 1-based access to its
 * projects as new wrappers. Count and GetProject each first check that the wrapper is not
 * disposed. Each then holds a scope on the shared guard for the length of the late-bound call. A
 * COM failure is turned into a ComAccessException tagged with the resource id and the operation.
 * The collection itself is released through the base class's release hook.
 */
using System;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;

namespace FenriTro.SafeCom.Wrappers
{
    /// <summary>RAII wrapper for a VBE VBProjects COM collection.</summary>
    public sealed class SafeVBProjects : SafeComWrapper<object>
    {
        private readonly IComGuard _comGuard;

        /// <summary>Wraps a VBE VBProjects COM collection.</summary>
        public SafeVBProjects(object vbProjects, IComGuard comGuard, ILeakTracker leakTracker)
            : base(vbProjects, OwnershipKind.Owned, leakTracker)
        {
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        }

        /// <summary>Gets the number of projects in the collection.</summary>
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
                        throw new ComAccessException("Failed to access VBProjects.Count.", ex)
                            { ResourceId = ResourceId, Operation = "get_Count" };
                    }
                }
            }
        }

        /// <summary>Gets the project at the given 1-based index.</summary>
        public SafeVBProject GetProject(int index, ILeakTracker leakTracker)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    object comProject = ((dynamic)Target).Item(index);
                    // A null item gets its own ComAccessException, and the first catch below
                    // rethrows it unchanged so it is not wrapped a second time as a COM failure.
                    if (comProject == null)
                    {
                        throw new ComAccessException($"VBProjects.Item({index}) returned null.")
                            { ResourceId = ResourceId, Operation = "GetProject" };
                    }
                    return new SafeVBProject(comProject, _comGuard, leakTracker);
                }
                catch (ComAccessException) { throw; }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException($"Failed to access VBProjects.Item({index}).", ex)
                        { ResourceId = ResourceId, Operation = "GetProject" };
                }
            }
        }

        /// <inheritdoc/>
        protected override void ReleaseComObject(object comObject)
        {
            // Only a runtime callable wrapper is released; a null or plain managed object is left
            // alone.
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
