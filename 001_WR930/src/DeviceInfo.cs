using System;

namespace WR930
{
    /// <summary>
    /// 设备信息: one row of tblDevice and its icon on the map.
    /// </summary>
    public class DeviceInfo
    {
        public string strDeviceID = "";
        public string strDeviceNum = "";
        public string strIP = "";
        public string strShowState = "";
        public int nType = 0;
        public int nGroupID = 0;
        public int nPlayVolume = 0;
        /// <summary>
        /// 0 空闲, 1 呼叫, 3 监视, 4 监听
        /// </summary>
        public int nCallState = 0;
        /// <summary>
        /// 0 离线, 其他 在线
        /// </summary>
        public int nSipState = 0;
        public bool bEnglish = false;
        public ucDevice deviceImg;

        /// <summary>
        /// 保存图标位置
        /// </summary>
        public void UpdatePos(int x, int y)
        {
            new DataAccess().ExecuteNonQuery("update tblDevice set posX=?, posY=? where deviceID=?", x, y, strDeviceID);
        }

        /// <summary>
        /// 状态文字: a call state of 1, 3 or 4 comes before the SIP state.
        /// </summary>
        public string GetShowState()
        {
            if (nCallState == 1)
                strShowState = bEnglish ? "Calling" : "呼叫中";
            else if (nCallState == 3)
                strShowState = bEnglish ? "Surveilling" : "监视中";
            else if (nCallState == 4)
                strShowState = bEnglish ? "Monitoring" : "监听中";
            else if (nSipState == 0)
                strShowState = bEnglish ? "Offline" : "离线";
            else
                strShowState = bEnglish ? "Online" : "在线";
            return strShowState;
        }
    }
}
