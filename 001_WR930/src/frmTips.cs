/*
 * A borderless, always-on-top tip window that shows one device's ID, IP, state and volume. The
 * text is in English or Chinese according to bEnglish, which must be set before SetLabel is
 * called. The caller positions the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WR930
{
    /// <summary>
    /// 设备信息提示框: borderless, not in the taskbar; ucDevice places and shows it.
    /// </summary>
    public class frmTips : Form
    {
        public bool bEnglish = false;
        private Label lblInfo;

        public frmTips()
        {
            this.lblInfo = new Label();
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Padding = new Padding(4);
            this.Controls.Add(this.lblInfo);
            this.BackColor = SystemColors.Info;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // Manual placement lets the caller's Location take effect when the window is shown.
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Size = new Size(160, 72);
        }

        public void SetLabel(string strID, string strIP, string strState, string strVolume)
        {
            // Each value goes on its own line of the docked label, four lines in all.
            if (bEnglish)
                lblInfo.Text = "ID: " + strID + "\nIP: " + strIP + "\nState: " + strState + "\nVolume: " + strVolume;
            else
                lblInfo.Text = "ID：" + strID + "\nIP：" + strIP + "\n状态：" + strState + "\n音量：" + strVolume;
        }
    }
}
