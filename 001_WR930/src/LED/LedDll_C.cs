/*
 * P/Invoke declarations for the sign library's exported functions. They take and return plain
 * values, and the string parameters of SendDataFrame and SetNetIpPort are marshalled as ANSI text.
 */
using System.Runtime.InteropServices;

namespace WR930.LED
{
    /// <summary>
    /// Led屏厂家的动态库; every call answers 0 on success.
    /// </summary>
    public static class LedDll_C
    {
        [DllImport("NetLatticeScreen.dll")]
        public static extern int NetLatticeScreenInit();

        [DllImport("NetLatticeScreen.dll")]
        public static extern int NetLatticeScreenStart();

        /// <summary>
        /// Arguments pass by position in the order the native export expects. The bool is
        /// marshalled as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("NetLatticeScreen.dll", CharSet = CharSet.Ansi)]
        public static extern int SendDataFrame(string strIP, int nPort, string strText, int nRunSpeed,
            int nDelayTime, int nShowType, bool bIsFlash, int nSpanTime);

        [DllImport("NetLatticeScreen.dll", CharSet = CharSet.Ansi)]
        public static extern int SetNetIpPort(string strIP, int nPort);
    }
}
