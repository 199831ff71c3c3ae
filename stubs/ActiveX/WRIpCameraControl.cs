// Stand-in for the IP camera ActiveX control (compiled into 004 where the OS is not Windows).
using System;
using System.Runtime.InteropServices;

namespace WRIpCameraLib
{
    [Guid("F3AC4354-28C2-49BC-BD3B-3A3846172E6E")]
    public class WRIpCameraControl : _DWRIpCamera
    {
        public void AboutBox()
        {
            Console.WriteLine("WRIpCamera control");
        }
    }
}
