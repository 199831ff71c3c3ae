/*
 * Declares the managed wrapper for an ActiveX control. Code holds the WR930Acx interface, and its
 * CoClass attribute turns `new WR930Acx()` into creating WR930AcxClass. Each class member is an
 * extern call the runtime routes to the native control by its DispId. Events come through
 * _DWR930AcxEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace WR930AcxLib
{
    [Guid("28BBCCA3-B3C3-4B65-A53F-638B3FF7B1AF")]
    [CoClass(typeof(WR930AcxClass))]
    [ComImport]
    public interface WR930Acx : _DWR930Acx, _DWR930AcxEvents_Event
    {
    }

    /// <summary>
    /// FCanCreate and FControl mark it as a creatable control, and ClassInterfaceType.None adds no
    /// extra class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [Guid("B602BFE4-E79C-4A80-9B9D-03612C38BED8")]
    [ComSourceInterfaces(typeof(_DWR930AcxEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class WR930AcxClass : _DWR930Acx, WR930Acx, _DWR930AcxEvents_Event
    {
        /// <summary>
        /// -552 is the standard dispatch ID for AboutBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(1)]
        public virtual extern int AddFunc(short s1, short s2);

        /// <summary>
        /// Each string is marshalled as a BSTR, and the int the control returns is passed back
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(2)]
        public virtual extern int InitSip([MarshalAs(UnmanagedType.BStr)] [In] string strLocalIP, [MarshalAs(UnmanagedType.BStr)] [In] string strSipIP, [MarshalAs(UnmanagedType.BStr)] [In] string strServerID);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        public virtual extern int CallDevice([MarshalAs(UnmanagedType.BStr)] [In] string strDeviceIDWithSip);

        /// <summary>
        /// The window handle is passed as a 32-bit int.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetHwnd(int lHwnd);
    }
}
