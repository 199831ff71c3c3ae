/*
 * Defines the dispatch interface that every call on the control goes through. InterfaceIsIDispatch
 * makes the runtime invoke each member by its DispId through IDispatch rather than a vtable. So
 * these IDs must match the control's own and those WR930AcxClass repeats.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WR930AcxLib
{
    /// <summary>
    /// Shares its GUID with WR930Acx, so both interfaces resolve to this same dispinterface.
    /// </summary>
    [Guid("28BBCCA3-B3C3-4B65-A53F-638B3FF7B1AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DWR930Acx
    {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void AboutBox();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int AddFunc(short s1, short s2);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int InitSip([MarshalAs(UnmanagedType.BStr)] [In] string strLocalIP, [MarshalAs(UnmanagedType.BStr)] [In] string strSipIP, [MarshalAs(UnmanagedType.BStr)] [In] string strServerID);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        int CallDevice([MarshalAs(UnmanagedType.BStr)] [In] string strDeviceIDWithSip);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int SetHwnd(int lHwnd);
    }

}
