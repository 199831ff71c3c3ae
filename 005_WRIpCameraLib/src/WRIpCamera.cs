using System.Runtime.InteropServices;

namespace WRIpCameraLib
{
	/// <summary>
	/// Coclass interface: creating it creates WRIpCameraClass.
	/// </summary>
	[Guid("B156BD20-A808-4884-9919-B32B010DEEE8")]
	[CoClass(typeof(WRIpCameraClass))]
	[ComImport()]
	public interface WRIpCamera : _DWRIpCamera, _DWRIpCameraEvents_Event
	{
	}
}
