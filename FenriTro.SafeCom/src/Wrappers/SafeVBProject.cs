/*
 * Wraps a VBA project COM object that it owns and reads its name, component collection, type and
 * protection through late-bound dynamic calls. Each member first checks that the wrapper is not
 * disposed, then does its COM access inside a scope taken from the shared guard. Failures to read
 * Name or VBComponents become ComAccessException tagged with this resource id and the operation
 * name. The two flag properties return a fixed value instead.
 */
using System;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;

namespace FenriTro.SafeCom.Wrappers;

public sealed class SafeVBProject : SafeComWrapper<object>
{
    private readonly IComGuard _comGuard;

    public SafeVBProject(object vbProject, IComGuard comGuard, ILeakTracker leakTracker) : base(vbProject, OwnershipKind.Owned, leakTracker)
    {
        // This guard is also passed to the components wrapper that GetVBComponents creates.
        _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
    }

    public string? Name
    {
        get
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    // IsComException also matches binder errors and the InvalidCastException from
                    // the string cast, so those are rewrapped too.
                    dynamic nativeProject = Target;
                    return (string)nativeProject.Name;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to access VBProject.Name.", ex)
                    {
                        ResourceId = ResourceId,
                        Operation = "get_Name"
                    };
                }
            }
        }
    }

    public SafeVBComponents GetVBComponents(ILeakTracker leakTracker)
    {
        ThrowIfDisposed();
        using (_comGuard.EnterComScope())
        {
            try
            {
                dynamic nativeProject = Target;
                object comValue = nativeProject.VBComponents;
                // A null collection is reported as an access failure rather than wrapped.
                if (comValue == null)
                {
                    throw new ComAccessException("VBProject.VBComponents returned null.")
                    {
                        ResourceId = ResourceId,
                        Operation = nameof(GetVBComponents)
                    };
                }

                // The new wrapper uses the caller's leak tracker, not the one given to this
                // wrapper.
                return new SafeVBComponents(comValue, _comGuard, leakTracker);
            }
            catch (ComAccessException)
            {
                // Lets the null-result exception leave unchanged before the general COM handler
                // can see it.
                throw;
            }
            catch (Exception ex) when (SafeVbe.IsComException(ex))
            {
                throw new ComAccessException("Failed to access VBProject.VBComponents.", ex)
                {
                    ResourceId = ResourceId,
                    Operation = nameof(GetVBComponents)
                };
            }
        }
    }

    public bool IsAddIn
    {
        get
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic nativeProject = Target;
                    // Project Type 2 is treated as an add-in project.
                    return (int)nativeProject.Type == 2;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // If Type cannot be read, the project is reported as not an add-in.
                    return false;
                }
            }
        }
    }

    public bool IsProtected
    {
        get
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic nativeProject = Target;
                    // vbext_pp_Locked = 1 means the VBA project is password-protected.
                    return (int)nativeProject.Protection == 1;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    // If Protection cannot be read, the project is reported as protected.
                    return true; // Safe assumption on failure.
                }
            }
        }
    }

    protected override void ReleaseComObject(object? comObject)
    {
        // Objects that are not COM objects are skipped, since Marshal.ReleaseComObject would throw
        // for them.
        if (comObject != null && Marshal.IsComObject(comObject))
        {
            Marshal.ReleaseComObject(comObject);
        }
    }
}
