namespace WR930.General
{
    public class Struct_C
    {
        /// <summary>
        /// Led屏信息; Name is the key of every lookup.
        /// </summary>
        public struct LedInfo_T
        {
            public string Name;
            public string IP;
            public int Port;
            public string ShowTxt;
            public int RunSpeed;
            public int ShowType;
            public int DelayTime;
            public int SpanTime;
            public bool IsFlash;
        }
    }
}
