/*
 * Declares the dual COM interface the VBE calls on a loaded add-in. Late-bound callers depend on
 * its fixed GUID and dispatch ids, and vtable callers depend on the method order, so neither may
 * change. Each method gets a variant SAFEARRAY by reference, and OnConnection also gets the host
 * application and the add-in instance as IDispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace FenriTro.ComShim
{
    /// <summary>
    /// The add-in contract the VBE calls on a loaded add-in (IDTExtensibility2 of the Office
    /// extensibility type library).
    /// </summary>
    [ComVisible(true)]
    [Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDTExtensibility2
    {
        [DispId(1)]
        void OnConnection([MarshalAs(UnmanagedType.IDispatch)] object Application, ext_ConnectMode ConnectMode,
            [MarshalAs(UnmanagedType.IDispatch)] object AddInInst,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [DispId(2)]
        void OnDisconnection(ext_DisconnectMode RemoveMode,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [DispId(3)]
        void OnAddInsUpdate([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [DispId(4)]
        void OnStartupComplete([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [DispId(5)]
        void OnBeginShutdown([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);
    }

    /// <summary>
    /// These are the values the host passes to OnConnection to say how the add-in came to be
    /// loaded.
    /// </summary>
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1,
        ext_cm_External = 2,
        ext_cm_CommandLine = 3
    }

    /// <summary>
    /// Tells OnDisconnection whether the host is shutting down or the user unloaded the add-in.
    /// </summary>
    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1
    }
}
