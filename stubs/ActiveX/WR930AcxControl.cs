// Stand-in for the WR930 SIP ActiveX control (compiled into 003 where the OS is not Windows):
// prints each call with its arguments on standard output.
using System;
using System.Runtime.InteropServices;

namespace WR930AcxLib
{
    [Guid("B602BFE4-E79C-4A80-9B9D-03612C38BED8")]
    public class WR930AcxControl : _DWR930Acx
    {
        public void AboutBox()
        {
            Console.WriteLine("WR930Acx control");
        }

        public int AddFunc(short s1, short s2)
        {
            return s1 + s2;
        }

        public int InitSip(string strLocalIP, string strSipIP, string strServerID)
        {
            Console.WriteLine("InitSip(" + strLocalIP + ", " + strSipIP + ", " + strServerID + ")");
            return 0;
        }

        public int CallDevice(string strDeviceIDWithSip)
        {
            Console.WriteLine("CallDevice(" + strDeviceIDWithSip + ")");
            return 0;
        }

        public int SetHwnd(int lHwnd)
        {
            Console.WriteLine("SetHwnd(" + lHwnd + ")");
            return 0;
        }
    }
}
