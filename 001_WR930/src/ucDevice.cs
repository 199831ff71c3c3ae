/*
 * A small draggable icon that shows one device's state on the main form's panel as a background
 * image and offers call, surveil and monitor commands from its context menu. The caller sets
 * InitDevice and the public parentDeviceInfo field before AddToPanel, because Load, the mouse
 * handlers and UpdateImage all read them. A drag moves the icon within its parent and saves the
 * final position on the DeviceInfo. Menu commands go through CallDevice, which starts the call in
 * the native server library and then updates the matching device's state, the main form's calling
 * flags and both displays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WR930
{
    public class ucDevice : UserControl
    {

        /// <summary>
        /// Win32 call, used so the tip window can be shown without taking focus from the main form.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hWnd, short cmdShow);

        /// <summary>
        /// Native entry points in the server library, taking ANSI strings; CallDevice uses both,
        /// first to start a call and then to report the new state.
        /// </summary>
        [DllImport("WR930ServerLib.dll", CharSet = CharSet.Ansi, EntryPoint = "WR930_CallDevice")]
        public static extern int WR930_CallDevice(string strCallName, string strDeviceIDWithSip, string strCallType, string strWebUrl);

        [DllImport("WR930ServerLib.dll", CharSet = CharSet.Ansi, EntryPoint = "WR_UpDeviceState")]
        public static extern void WR_UpDeviceState(string bFrom, string bTo, int type, int inOrOut);

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem1.Text = "呼叫";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem2.Text = "监视";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem3.Text = "监听";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // ucDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "ucDevice";
            this.Size = new System.Drawing.Size(20, 20);
            this.Load += new System.EventHandler(this.ucDevice_Load);
            this.MouseLeave += new System.EventHandler(this.ucDevice_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucDevice_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucDevice_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucDevice_MouseUp);
            this.MouseEnter += new System.EventHandler(this.ucDevice_MouseEnter);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 定义变量
        /// <summary>
        /// True only between a left-button press (with moving enabled on the main form) and the
        /// next release; MouseMove ignores the mouse otherwise.
        /// </summary>
        private bool beginmove = false;
        /// <summary>
        /// Set only by the first AddToPanel, and later calls keep that parent; dragging clamps
        /// against its size, so it must be set before any drag.
        /// </summary>
        private Control parentPanel = null;
        /// <summary>
        /// The device record this icon draws; UpdateImage, the tip and CallDevice all read it, so
        /// it must be assigned before AddToPanel.
        /// </summary>
        public DeviceInfo parentDeviceInfo = null;
        /// <summary>
        /// Win32 show command 4, which displays a window without activating it.
        /// </summary>
        private const int SW_SHOWNOACTIVATE = 4;
        /// <summary>
        /// Device number given to InitDevice; CallDevice matches listDevice entries against it.
        /// </summary>
        private string deviceID = "";
        #endregion

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;

        public ucDevice()
        {
            InitializeComponent();
        }

        public MainFrm mainfrm;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="main"></param>
        /// <param name="type"></param>
        /// <param name="id"></param>
        public void InitDevice(MainFrm main, int type, string id)
        {
            // Must run before the control loads, because Load reads mainfrm.bEnglish; the call
            // item is hidden when the main form turns calls off.
            mainfrm = main;
            nType = type;
            deviceID = id;
            if (!mainfrm.showCall)
            {
                toolStripMenuItem1.Visible = false;
            }
        }

        #region 鼠标移动
        private Point mousePos;
        /// <summary>
        /// 0 selects the first image set in UpdateImage and disables surveil and monitor; any other
        /// value selects the second set.
        /// </summary>
        public int nType = 0;
        private void ucDevice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && mainfrm.bMoveEnable)
            {
                beginmove = true;
                mousePos = new Point(e.X, e.Y);
                // A release without a move saves the icon where it stands.
                nXTemp = this.Location.X;
                nYTemp = this.Location.Y;
            }
        }

        private void ucDevice_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginmove)
            {
                // The icon follows the cursor, so the cursor's offset from the press point is the
                // shift. Example: pressed at (5,5), now at (8,6) gives nx=-3 and ny=-1, so the
                // icon moves 3 right and 1 down before it is clamped to stay inside the parent.
                int nx = mousePos.X - e.X;
                int ny = mousePos.Y - e.Y;
                int x = this.Location.X - nx;
                int y = this.Location.Y - ny;
                if (x < 0) x = 0;
                if (y < 0) y = 0;

                if (x > parentPanel.Width - this.Width) x = parentPanel.Width - this.Width;
                if (y > parentPanel.Height - this.Height) y = parentPanel.Height - this.Height;
                this.Location = new Point(x, y);
                // Kept so that MouseUp saves exactly the clamped position.
                nXTemp = x;
                nYTemp = y;
            }
        }
        private int nXTemp;
        private int nYTemp;
        private void ucDevice_MouseUp(object sender, MouseEventArgs e)
        {
            if (beginmove)
            {
                beginmove = false;
                // Runs only after a press that started a drag here, and asks the main form's
                // picture box to repaint.
                parentDeviceInfo.UpdatePos(nXTemp, nYTemp);
                mainfrm.pictureBox1.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// 添加到父控件上
        /// </summary>
        /// <param name="parent">父控件</param>
        public void AddToPanel(Control parent, int x, int y)
        {
            if (parentPanel == null)
                parentPanel = parent;
            parentPanel.Controls.Add(this);
            // A negative x or y leaves the current location; the image is drawn right away, so
            // parentDeviceInfo and mainfrm must already be set.
            if (x >= 0 && y >= 0)
                this.Location = new Point(x, y);
            this.UpdateImage();
        }

        /// <summary>
        /// 更新图片和设备状态
        /// </summary>
        public void UpdateImage()
        {
            // An active call (nCallState > 0) wins; otherwise nSipState 0 picks the first image
            // and any other value the second.
            if (nType == 0)
            {
                if (parentDeviceInfo.nCallState > 0)
                {
                    this.BackgroundImage = mainfrm.imageXunhu3;
                    Point pAdd = new Point(0, 0);
                    // Scrolls panel2 so the calling icon sits near the centre of the view.
                    // Example: an icon at (500,400) in a 300x200 client area gives a scroll
                    // position of (350,300).
                    pAdd.X = this.Location.X - mainfrm.panel2.ClientSize.Width / 2;
                    pAdd.Y = this.Location.Y - mainfrm.panel2.ClientSize.Height / 2;
                    mainfrm.panel2.AutoScrollPosition = pAdd;
                }
                else
                {
                    if (parentDeviceInfo.nSipState == 0)
                    {
                        this.BackgroundImage = mainfrm.imageXunhu1;
                    }
                    else
                    {
                        this.BackgroundImage = mainfrm.imageXunhu2;
                    }
                }

                // This method turns surveil and monitor off for this type and never turns them
                // back on.
                toolStripMenuItem2.Enabled = false;
                toolStripMenuItem3.Enabled = false;
            }
            else
            {
                if (parentDeviceInfo.nCallState > 0)
                    this.BackgroundImage = mainfrm.imageZhongduan3;
                else
                {
                    if (parentDeviceInfo.nSipState == 0)
                        this.BackgroundImage = mainfrm.imageZhongduan1;
                    else
                        this.BackgroundImage = mainfrm.imageZhongduan2;
                }
            }
        }

        /// <summary>
        /// 鼠标移动到设备图标上事件 显示信息提示框 
        /// </summary>
        int nWidth = 0;
        private void ucDevice_MouseEnter(object sender, EventArgs e)
        {
            //图标前置
            this.BringToFront();
            //设置信息提示框的显示信息
            Point p = parentDeviceInfo.deviceImg.PointToScreen(new Point(0, 0));
            // The tip starts one icon width right of and below the icon's top-left corner on
            // screen; nWidth is set in Load.
            p.X += nWidth;
            p.Y += nWidth;
            mainfrm.tips.SetLabel(parentDeviceInfo.strDeviceID, parentDeviceInfo.strIP,
                parentDeviceInfo.strShowState, parentDeviceInfo.nPlayVolume.ToString());
            //如果信息提示框显示不下则显示在鼠标移到处的左上方
            if (p.X + mainfrm.tips.Width > mainfrm.panel2.PointToScreen(new Point(0, 0)).X + mainfrm.panel2.ClientSize.Width)
            {
                // Moves the tip to the left of the icon by stepping back the icon width plus the
                // tip width. With a 20-wide icon and a 150-wide tip, X drops by 170.
                p.X -= (nWidth + mainfrm.tips.Width);
            }
            if (p.Y + mainfrm.tips.Height > mainfrm.panel2.PointToScreen(new Point(0, 0)).Y + mainfrm.panel2.ClientSize.Height)
            {
                // The same rule applied vertically, which places the tip above the icon.
                p.Y -= (nWidth + mainfrm.tips.Height);
            }
            mainfrm.tips.Location = p;
            // Shown this way so that focus stays where it was.
            ShowWindow(mainfrm.tips.Handle, SW_SHOWNOACTIVATE);
        }
        //鼠标离开设备图标上事件
        private void ucDevice_MouseLeave(object sender, EventArgs e)
        {
            mainfrm.tips.Hide();
        }

        #region 菜单选项事件
        //发起呼叫
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CallDevice("Call");
        }
        //监视
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CallDevice("Scout");
        }
        //监听
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            CallDevice("Listen");
        }
        #endregion
        private void ucDevice_Load(object sender, EventArgs e)
        {
            // Stores the icon width for the tip offsets; in English mode the menu texts are
            // replaced.
            nWidth = this.Width;
            if (mainfrm.bEnglish)
            {
                toolStripMenuItem1.Text = "Call";
                toolStripMenuItem2.Text = "Surveil";
                toolStripMenuItem3.Text = "Monitor";
            }
        }

        /// <summary>
        /// 发起向某终端设备呼叫
        /// </summary>
        /// <param name="strCallType">呼叫类型</param>
        private void CallDevice(string strCallType)
        {
            //发起呼叫
            WR930_CallDevice(parentDeviceInfo.strDeviceID,
                parentDeviceInfo.strDeviceNum + "@" + mainfrm.sysParas.strSipIP, strCallType, "");

            // Finds the first listDevice entry whose number equals deviceID and stops there; if
            // none matches, nothing else changes. The call target comes from parentDeviceInfo: its
            // device number, then "@", then the SIP server IP.
            for (int i = 0; i < mainfrm.listDevice.Count; i++)
            {
                DeviceInfo info = (DeviceInfo)mainfrm.listDevice[i];
                if (info.strDeviceNum == this.deviceID)
                {
                    // Each call type sets its own nCallState (1, 3 or 4) and sends its own state
                    // code (0, 2 or 3) with the server ID; any other type string changes neither
                    // but still runs the updates below.
                    if (strCallType == "Call")
                    {
                        info.nCallState = 1;
                        WR_UpDeviceState(mainfrm.sysParas.strServerID, info.strDeviceNum, 0, 1);
                    }
                    else if (strCallType == "Scout")
                    {
                        info.nCallState = 3;
                        WR_UpDeviceState(mainfrm.sysParas.strServerID, info.strDeviceNum, 2, 1);
                    }
                    else if (strCallType == "Listen")
                    {
                        info.nCallState = 4;
                        WR_UpDeviceState(mainfrm.sysParas.strServerID, info.strDeviceNum, 3, 1);
                    }
                    // Records the calling device on the main form, then redraws that entry's icon
                    // and its row in the list.
                    mainfrm.str_CallingDevNum = this.deviceID;
                    mainfrm.b_calling = true;
                    info.deviceImg.UpdateImage();
                    mainfrm.UpdateListState(info.strDeviceNum, info.GetShowState());
                    break;
                }
            }
        }
    }
}
