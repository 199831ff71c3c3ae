/*
 * Holds the connection point through which the camera control raises events. The constructor keeps
 * the control's connection point container. Init looks up the event interface's connection point
 * and starts an empty list for sink helpers. Dispose runs finalization once by hand.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// ===================================================================== 
/// _DWRIpCameraEvents_EventProvider
/// Finds the event connection point of the camera control.
/// 
/// </summary>
namespace WRIpCameraLib
{
    internal sealed class _DWRIpCameraEvents_EventProvider : _DWRIpCameraEvents_Event, IDisposable
    {
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;
        ArrayList 
            m_aEventSinkHelpers;
        System.Runtime.InteropServices.ComTypes.IConnectionPoint
            m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            Guid riid;
            riid = new Guid(
                    0x8fbb19f5,
                    0xed3a,
                    0x4067,
                    0x94, 0x96, 0xd7, 0x17, 0xa9, 0x8e, 0x00, 0xdf );

            // Asks the container for the connection point whose interface ID equals riid, and the
            // result comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
		}


		public _DWRIpCameraEvents_EventProvider( Object rcw )
		{
            m_ConnectionPointContainer =
                (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)rcw;
		}

		public void Dispose()
		{
			// Calls the Finalize method found by reflection directly, and SuppressFinalize then
			// stops the collector from running it a second time.
			GetType().GetMethod( "Finalize", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( this, null );
			GC.SuppressFinalize( this );
		}
    }

}
