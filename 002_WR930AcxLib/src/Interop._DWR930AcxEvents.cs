using System.Runtime.InteropServices;

namespace WR930AcxLib
{
    /// <summary>
    /// The control's outgoing dispatch interface; the host calls none of its members.
    /// </summary>
    [Guid("3E86BF2C-B8AE-4AAC-A909-10C35A12B924")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DWR930AcxEvents
    {
    }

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
