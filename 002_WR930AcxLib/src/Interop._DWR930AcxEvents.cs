using System.Runtime.InteropServices;

namespace WR930AcxLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DWR930AcxEvents_SinkHelper : _DWR930AcxEvents
    {
        /// <summary>
        /// Connection cookie for this sink; zero while none is held.
        /// </summary>
        public int m_dwCookie;

        internal _DWR930AcxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
