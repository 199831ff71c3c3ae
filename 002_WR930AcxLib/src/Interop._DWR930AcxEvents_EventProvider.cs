/*
 * Links managed event handlers to the control's outgoing interface through COM connection points.
 * The constructor keeps the control's wrapper as a connection point container. Init finds the
 * connection point for the _DWR930AcxEvents IID and creates the sink helper list. Dispose releases
 * through Finalize.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace WR930AcxLib
{
    internal sealed partial class _DWR930AcxEvents_EventProvider : _DWR930AcxEvents_Event, IDisposable
    {
        public _DWR930AcxEvents_EventProvider(object RCW)
        {
            // The cast queries the COM object and throws InvalidCastException if it has no
            // connection points.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
        }

        private void Init()
        {
            IConnectionPoint connectionPoint;
            Guid guid = new Guid("{3E86BF2C-B8AE-4AAC-A909-10C35A12B924}");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }

        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;
    }

}
