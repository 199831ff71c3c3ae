/*
 * The event-side interface of the ActiveX library. It is hidden and not COM-visible, and it ties
 * _DWR930AcxEvents to its provider. Teardown disconnects every registered sink by its cookie, then
 * releases the connection point and clears the reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WR930AcxLib
{
    [ComEventInterface(typeof(_DWR930AcxEvents), typeof(_DWR930AcxEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DWR930AcxEvents_Event
    {
    }

    internal sealed partial class _DWR930AcxEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink helper's cookie, then releases the connection point.
        /// </summary>
#pragma warning disable 465 // Dispose calls it by this name.
        public void Finalize()
        {
            // Any exception from Unadvise or from the release is swallowed, so teardown always
            // reaches the final line.
            try
            {
                // Without a connection point nothing was advised, so there is nothing to undo.
                if (this.m_ConnectionPoint == null)
                    return;
                foreach (_DWR930AcxEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                // Clearing after the unadvise calls means the same cookies are never unadvised
                // twice.
                this.m_aEventSinkHelpers.Clear();
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
            catch (Exception)
            {
            }
            // Outside the try, so the reference is cleared even when a call above threw.
            this.m_ConnectionPoint = null;
        }
#pragma warning restore 465
    }
}
