/*
 * Wraps a VBE component COM object, reading its name and type and handing out its code module
 * through dynamic late binding. Each member checks for disposal and runs its call inside a scope
 * from the shared IComGuard. Every COM failure accepted by SafeVbe.IsComException is rethrown as
 * ComAccessException carrying the resource id and operation name, so none of these members signals
 * failure through a return value.
 */
using System;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;
using FenriTro.SafeCom;

namespace FenriTro.SafeCom.Wrappers
{
    /// <summary>RAII wrapper for a VBE VBComponent COM object.</summary>
    public sealed class SafeVBComponent : SafeComWrapper<object>
    {
        private readonly IComGuard _comGuard;

        /// <summary>Wraps a VBE VBComponent COM object.</summary>
        public SafeVBComponent(object vbComponent, IComGuard comGuard, ILeakTracker leakTracker)
            : base(vbComponent, OwnershipKind.Owned, leakTracker)
        {
            // Constructing with a null guard throws immediately.
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        }

        /// <summary>Gets the component name.</summary>
        public string Name
        {
            get
            {
                ThrowIfDisposed();
                using (_comGuard.EnterComScope())
                {
                    try { return (string)((dynamic)Target).Name; }
                    catch (Exception ex) when (SafeVbe.IsComException(ex))
                    {
                        throw new ComAccessException("Failed to access VBComponent.Name.", ex)
                            { ResourceId = ResourceId, Operation = "get_Name" };
                    }
                }
            }
        }

        /// <summary>
        /// Gets the component type (vbext_ct_StdModule=1, vbext_ct_ClassModule=2, etc.).
        /// </summary>
        public int ComponentType
        {
            get
            {
                ThrowIfDisposed();
                using (_comGuard.EnterComScope())
                {
                    // The dynamic result is unboxed straight to int; the value is not checked
                    // against any list of component types.
                    try { return (int)((dynamic)Target).Type; }
                    catch (Exception ex) when (SafeVbe.IsComException(ex))
                    {
                        throw new ComAccessException("Failed to access VBComponent.Type.", ex)
                            { ResourceId = ResourceId, Operation = "get_ComponentType" };
                    }
                }
            }
        }

        /// <summary>Gets the CodeModule as a SafeCodeModule.</summary>
        public SafeCodeModule GetCodeModule(ILeakTracker leakTracker)
        {
            ThrowIfDisposed();

            using (_comGuard.EnterComScope())
            {
                try
                {
                    object modCom = ((dynamic)Target).CodeModule;
                    // A null module is treated as an error rather than returned. The
                    // ComAccessException thrown here is passed on unchanged by the catch clause
                    // that follows, so it is never rewrapped by the COM-exception filter.
                    if (modCom == null)
                    {
                        throw new ComAccessException("VBComponent.CodeModule returned null.")
                            { ResourceId = ResourceId, Operation = "GetCodeModule" };
                    }
                    // The caller owns the returned wrapper, which shares this component's guard
                    // and records with the tracker passed to this call rather than the one given
                    // at construction.
                    return new SafeCodeModule(modCom, _comGuard, leakTracker);
                }
                catch (ComAccessException) { throw; }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to access VBComponent.CodeModule.", ex)
                        { ResourceId = ResourceId, Operation = "GetCodeModule" };
                }
            }
        }

        /// <inheritdoc/>
        protected override void ReleaseComObject(object comObject)
        {
            // Non-COM objects are skipped, since Marshal.ReleaseComObject would throw for them.
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
