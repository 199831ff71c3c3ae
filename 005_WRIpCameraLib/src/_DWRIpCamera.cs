/*
 * Declares the dispatch-only interface that callers use to reach the camera control's methods.
 * Calls go through IDispatch by dispatch ID, so the ID must match the control.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
/// <summary>
/// ===================================================================== 
/// _DWRIpCamera
/// Defines IP camera methods but no properties.
/// 
/// </summary>
namespace WRIpCameraLib
{
	[Guid("B156BD20-A808-4884-9919-B32B010DEEE8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
	public interface _DWRIpCamera
	{
		[DispId(-552)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
