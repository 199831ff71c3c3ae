/*
 * The main window. On load it reads language and call display settings from setting.ini, loads the
 * text table and the icon images, shows the map, builds one DeviceInfo with an icon for each row
 * of tblDevice, and fills the device list. listDevice is the shared store: ShowDeviceList rebuilds
 * the list view from it, and UpdateListState edits rows in place. The menu items toggle icon
 * moving, open the sign manager, filter the list by group, and open the settings dialog, which
 * calls back into ShowMap.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WR930.General;
using WR930.SysSetting;

namespace WR930
{
    /// <summary>
    /// 主窗口: the map of device icons and the list of devices.
    /// </summary>
    public class MainFrm : Form
    {
        public StringDB strDb = new StringDB();
        /// <summary>
        /// Points at the same database that DataAccess uses.
        /// </summary>
        public string strConn = DataAccess.strConn;
        /// <summary>
        /// A single tip window is shared by the whole program; its language is set in MainFrm_Load.
        /// </summary>
        public frmTips tips = new frmTips();
        public SystemParas sysParas;
        /// <summary>
        /// Holds the DeviceInfo objects in deviceID order, as LoadDevice reads them.
        /// </summary>
        public ArrayList listDevice = new ArrayList();
        public bool showCall = true;
        /// <summary>
        /// Follows the checked state of the "move icons" menu item.
        /// </summary>
        public bool bMoveEnable = false;
        public bool bEnglish = false;
        public string str_CallingDevNum = "";
        public bool b_calling = false;
        /// <summary>
        /// Loaded once in MainFrm_Load from the Images folder beside the program.
        /// </summary>
        public Image imageXunhu1, imageXunhu2, imageXunhu3;
        public Image imageZhongduan1, imageZhongduan2, imageZhongduan3;

        public PictureBox pictureBox1;
        public Panel panel2;
        public ListView listView1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuSystem;
        private ToolStripMenuItem menuMove;
        private ToolStripMenuItem menuLed;
        private ToolStripMenuItem menuGroup;
        private ToolStripMenuItem menuSetting;

        public MainFrm()
        {
            InitializeComponent();
        }

        #region 自动生成
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.menuSystem = new ToolStripMenuItem();
            this.menuMove = new ToolStripMenuItem();
            this.menuLed = new ToolStripMenuItem();
            this.menuGroup = new ToolStripMenuItem();
            this.menuSetting = new ToolStripMenuItem();
            this.panel2 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.listView1 = new ListView();
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menuSystem });
            this.menuSystem.DropDownItems.AddRange(new ToolStripItem[] { this.menuMove, this.menuGroup, this.menuSetting, this.menuLed });
            this.menuSystem.Text = "系统";
            this.menuMove.CheckOnClick = true;
            this.menuMove.Text = "移动图标";
            this.menuMove.Click += new EventHandler(this.menuMove_Click);
            this.menuLed.Text = "LED屏管理";
            this.menuLed.Click += new EventHandler(this.menuLed_Click);
            this.menuGroup.Text = "选择分组";
            this.menuGroup.Click += new EventHandler(this.menuGroup_Click);
            this.menuSetting.Text = "系统设置";
            this.menuSetting.Click += new EventHandler(this.menuSetting_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Controls.Add(this.pictureBox1);
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Size = new Size(800, 600);
            // 
            // listView1
            // 
            this.listView1.Dock = DockStyle.Right;
            this.listView1.FullRowSelect = true;
            this.listView1.View = View.Details;
            this.listView1.Width = 300;
            this.listView1.Columns.Add("ID", 75);
            this.listView1.Columns.Add("号码", 60);
            this.listView1.Columns.Add("IP", 90);
            this.listView1.Columns.Add("状态", 70);
            // 
            // MainFrm
            // 
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "WR930 IP对讲广播系统";
            this.Load += new EventHandler(this.MainFrm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The language is read first because LoadDevice copies bEnglish into each device for its
        /// state text. ShowDeviceList runs last because it reads listDevice, which LoadDevice
        /// fills.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(Application.StartupPath + "\\Language\\setting.ini");
            // A missing file or key gives "", which selects Chinese; only "english", in any case,
            // selects English.
            bEnglish = ini.IniReadValue("setting", "Language").ToLower() == "english";
            // Anything but "false", including a missing key, leaves showCall true.
            showCall = ini.IniReadValue("setting", "ShowCall").ToLower() != "false";
            strDb.LoadStr(bEnglish ? "english" : "chinese");
            tips.bEnglish = bEnglish;
            if (bEnglish)
            {
                this.Text = "WR930 IP Intercom and Paging System";
                menuSystem.Text = "System";
                menuMove.Text = "Move icons";
                menuLed.Text = "LED signs";
                menuGroup.Text = "Select group";
                menuSetting.Text = "Settings";
                // These texts replace the four columns by index, in the order InitializeComponent
                // added them.
                string[] strColumns = { "ID", "Number", "IP", "State" };
                for (int i = 0; i < strColumns.Length; i++)
                    listView1.Columns[i].Text = strColumns[i];
            }

            imageXunhu1 = LoadImage("xunhu1.png");
            imageXunhu2 = LoadImage("xunhu2.png");
            imageXunhu3 = LoadImage("xunhu3.png");
            imageZhongduan1 = LoadImage("zhongduan1.png");
            imageZhongduan2 = LoadImage("zhongduan2.png");
            imageZhongduan3 = LoadImage("zhongduan3.png");

            ShowMap();
            LoadDevice();
            ShowDeviceList(0);
        }

        private Image LoadImage(string strName)
        {
            // Image.FromFile throws when the file is missing, which stops the load handler.
            return Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images"), strName));
        }

        /// <summary>
        /// 读系统参数并显示地图
        /// </summary>
        public void ShowMap()
        {
            // Creates a new SystemParas on each call, so a map changed in the settings dialog is
            // read again.
            sysParas = new SystemParas(this);
            pictureBox1.Image = sysParas.imageBk;
            // With no background image, the picture box keeps its current size, 800x600 at first.
            if (sysParas.imageBk != null)
                pictureBox1.Size = sysParas.imageBk.Size;
        }

        /// <summary>
        /// 读设备表, 每个设备一个图标
        /// </summary>
        private void LoadDevice()
        {
            using (OleDbConnection objConn = new OleDbConnection(strConn))
            {
                OleDbCommand cmdExec = objConn.CreateCommand();
                cmdExec.CommandText = "select * from tblDevice order by deviceID";
                objConn.Open();
                OleDbDataReader myReader = cmdExec.ExecuteReader();
                while (myReader.Read())
                {
                    DeviceInfo info = new DeviceInfo();
                    info.strDeviceID = myReader["deviceID"].ToString();
                    info.strDeviceNum = myReader["deviceNum"].ToString();
                    info.strIP = myReader["deviceIP"].ToString();
                    // The numeric columns must hold values: a null column turns into "" and makes
                    // int.Parse throw.
                    info.nType = int.Parse(myReader["deviceType"].ToString());
                    info.nGroupID = int.Parse(myReader["groupID"].ToString());
                    info.nPlayVolume = int.Parse(myReader["playVolume"].ToString());
                    info.bEnglish = bEnglish;
                    // Call and SIP state are still 0 here, so the text is "Offline" or "离线".
                    info.GetShowState();
                    info.deviceImg = new ucDevice();
                    // The back link is set before InitDevice, so the icon already knows its
                    // DeviceInfo while it is being set up.
                    info.deviceImg.parentDeviceInfo = info;
                    info.deviceImg.InitDevice(this, info.nType, info.strDeviceNum);
                    info.deviceImg.AddToPanel(pictureBox1, int.Parse(myReader["posX"].ToString()), int.Parse(myReader["posY"].ToString()));
                    listDevice.Add(info);
                }
                myReader.Close();
                objConn.Close();
            }
        }

        /// <summary>
        /// 设备列表: the devices of one group, or all of them for group 0.
        /// </summary>
        public void ShowDeviceList(int nGroupID)
        {
            listView1.Items.Clear();
            foreach (DeviceInfo info in listDevice)
            {
                // A group of 0 or less shows every device. Group 3 shows only devices whose
                // nGroupID is 3.
                if (nGroupID <= 0 || info.nGroupID == nGroupID)
                    listView1.Items.Add(new ListViewItem(new string[] { info.strDeviceID, info.strDeviceNum, info.strIP, info.strShowState }));
            }
        }

        /// <summary>
        /// 更新列表中设备的状态
        /// </summary>
        public void UpdateListState(string strDevNum, string strState)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                // Matches on the number column. Every row with that number changes, but only in
                // the list view: DeviceInfo.strShowState is left alone, and the next
                // ShowDeviceList rebuilds from it.
                if (item.SubItems[1].Text == strDevNum)
                    item.SubItems[3].Text = strState;
            }
        }

        private void menuMove_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when Click fires.
            bMoveEnable = menuMove.Checked;
        }

        private void menuLed_Click(object sender, EventArgs e)
        {
            // Opens the sign manager without blocking the main window.
            new LED.frmLedManage().Show();
        }

        private void menuGroup_Click(object sender, EventArgs e)
        {
            using (SelectGroup dlg = new SelectGroup())
            {
                dlg.mainfrm = this;
                // The list changes only on OK with a group of 0 or more; 0 shows all devices.
                if (dlg.ShowDialog() == DialogResult.OK && dlg.nGroupID >= 0)
                    ShowDeviceList(dlg.nGroupID);
            }
        }

        private void menuSetting_Click(object sender, EventArgs e)
        {
            using (frmSysSetting dlg = new frmSysSetting(this))
                dlg.ShowDialog();
        }
    }
}
