/*
 * Declares the COM-imported, creatable control class that joins the dispatch method interface, the
 * camera interface and the event interface in one runtime-created object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


/// <summary>
/// ===================================================================== 
/// WRIpCameraClass
/// Class Factory 
/// 
/// </summary>
namespace WRIpCameraLib
{
	[Guid("F3AC4354-28C2-49BC-BD3B-3A3846172E6E")]
	[ComSourceInterfaces("WRIpCameraLib._DWRIpCameraEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport()]
	public class WRIpCameraClass : 
        _DWRIpCamera, 
        WRIpCamera,
        _DWRIpCameraEvents_Event
	{
		/// <summary>
		/// Dispatch ID -552 is the standard about-box ID, and the runtime sends this extern call to
		/// the COM object.
		/// </summary>
		[DispId(-552)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();
	}
}
