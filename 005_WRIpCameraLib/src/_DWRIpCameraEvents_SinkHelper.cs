/*
 * Defines the event sink object given to the camera control, which carries the cookie that
 * identifies its connection.
 */
using System.Runtime.InteropServices;

namespace WRIpCameraLib
{
/// <summary>
    /// ===================================================================== 
    /// _DWRIpCameraEvents_SinkHelper
    /// Event sink that holds the connection cookie.
    /// 
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DWRIpCameraEvents_SinkHelper : _DWRIpCameraEvents
    {
        /// <summary>
        /// A public field that the internal constructor sets to zero. Only code in this assembly
        /// can create sinks.
        /// </summary>
        public int m_dwCookie;
        //--------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------
        internal _DWRIpCameraEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
