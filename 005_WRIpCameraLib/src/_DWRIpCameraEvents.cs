using System.Runtime.InteropServices;

namespace WRIpCameraLib
{
	/// <summary>
	/// The camera's outgoing dispatch interface; the host calls none of its members.
	/// </summary>
	[Guid("8FBB19F5-ED3A-4067-9496-D717A98E00DF")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface _DWRIpCameraEvents
	{
	}

	[ComEventInterface(typeof(_DWRIpCameraEvents), typeof(_DWRIpCameraEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DWRIpCameraEvents_Event
	{
	}
}
