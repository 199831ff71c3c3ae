/*
 * Keeps a list of LED screens in Data\LedInfo.xml and drives the screens through LedXml_C and
 * LedDll_C. On load the XML fills the tree and the screen library is started. Tree nodes with
 * ImageIndex 1 are screens: selecting one copies its record into the controls, and Save writes the
 * controls back under that node's text. Add, rename and delete change the XML first and touch the
 * tree only when that call reports success. Send and Set IP pass the current control values
 * straight to LedDll_C, whether saved or not.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WR930.LED
{
    public partial class frmLedManage : Form
    {
        /// <summary>
        /// Created in initControl during Load, and every handler below relies on it.
        /// </summary>
        private LedXml_C ledXml;
        /// <summary>
        /// New screens are added under this node. It is null when the XML yields an empty tree, and
        /// adding or renaming then does nothing.
        /// </summary>
        TreeNode ledTVRootND;

        public frmLedManage()
        {
            InitializeComponent();
        }

        //*******************************************************
        //窗体加载
        private void frmLedManage_Load(object sender, EventArgs e)
        {
            initControl();
            initLedDll();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initControl()
        {
            string xmlPath = Application.StartupPath + "\\Data\\LedInfo.xml";
            ledXml = new LedXml_C(xmlPath);

            ledXml.showLedTree(tvLed);
            // Only the first top-level node is used as the parent for added screens.
            if (tvLed.Nodes.Count > 0) ledTVRootND = tvLed.Nodes[0];
            else ledTVRootND = null;
        }

        private void initLedDll()
        {
            // The library is set up once on load, before any Send or Set IP click can reach it.
            LedDll_C.NetLatticeScreenInit();
            LedDll_C.NetLatticeScreenStart();
        }

        //************************************************
        //增加一个Led屏信息
        private void tsbtnAddLed_Click(object sender, EventArgs e)
        {
            // Without a root node there is nowhere to attach the new tree node, so nothing is
            // written.
            if(ledTVRootND == null) return;

            frmNameDlg nameDlg = new frmNameDlg();

            nameDlg.ShowInTaskbar = false;
            if (nameDlg.ShowDialog() == DialogResult.OK)
            {
                General.Struct_C.LedInfo_T ledInfo_T;
                // A new record starts with empty IP and text, SpanTime 800 and no flashing. Port,
                // ShowType and DelayTime keep zero, which the controls accept when the record is
                // later shown.
                ledInfo_T = new General.Struct_C.LedInfo_T();

                ledInfo_T.Name = nameDlg.strName;
                ledInfo_T.IP = "";
                ledInfo_T.ShowTxt = "";
                ledInfo_T.SpanTime = 800;
                ledInfo_T.IsFlash = false;

                // Only a return of 1 counts as success. The node gets ImageIndex 1 so that
                // selection, save, rename and delete treat it as a screen.
                if (ledXml.addLedND(ledInfo_T) == 1)
                {
                    TreeNode ledNode = new TreeNode();
                    ledNode.Text = nameDlg.strName;
                    ledNode.ImageIndex = 1;
                    ledTVRootND.Nodes.Add(ledNode);
                    ledTVRootND.Expand();
                }
                else
                {
                    MessageBox.Show("增加失败，请检查！");
                }
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            nameDlg.Dispose();

        }



        //点击tvLed中的某个结点
        private void tvLed_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root and any other node without ImageIndex 1 clear the controls instead of
            // loading a record.
            if (e.Node.ImageIndex != 1)
            {
                gbxInfo.Text = "Led屏信息";
                cleanControlValue();
                return;
            }

            // Records are looked up by the trimmed node text, so the tree text and the XML name
            // must stay in step.
            General.Struct_C.LedInfo_T ledInfo_T = ledXml.getLedInfo(e.Node.Text.Trim());
            showLedInfoToControl(ledInfo_T);

            gbxInfo.Text = e.Node.Text.Trim() + "信息";
        }

        //************************************************
        private void showLedInfoToControl(General.Struct_C.LedInfo_T ledInfo_T)
        {
            edtLedIP.Text = ledInfo_T.IP;
            // Stored values must fit the controls: port 0–100000, show type index up to 2, delay
            // 0–19. A value outside these throws on assignment. The run speed is saved from the
            // text, so it is shown as text; a listed number selects its item.
            numLedPort.Value = ledInfo_T.Port;
            edtLedTxt.Text = ledInfo_T.ShowTxt;
            cmbRunSpeed.Text = ledInfo_T.RunSpeed.ToString();
            cmbShowType.SelectedIndex = ledInfo_T.ShowType;
            numDelayTime.Value = ledInfo_T.DelayTime;
            cbxIsFlash.Checked = ledInfo_T.IsFlash;
        }

        private void cleanControlValue()
        {
            edtLedIP.Text = "";
            // Resets each control to a fixed default, all within the ranges the controls allow.
            numLedPort.Value = 4599;
            edtLedTxt.Text = "";
            cmbRunSpeed.SelectedIndex = 0;
            cmbShowType.SelectedIndex = 0;
            numDelayTime.Value = 0;
            cbxIsFlash.Checked = false;
        }

        private General.Struct_C.LedInfo_T getLedInfoFromControl()
        {
            General.Struct_C.LedInfo_T ledInfo_T;
            ledInfo_T = new General.Struct_C.LedInfo_T();

            ledInfo_T.IP = edtLedIP.Text.Trim();

            // showType first holds the run speed. TryParse leaves 0 for non-numeric text, so "abc"
            // saves 0, while a typed "9" saves 9 even though the list stops at 7.
            int showType = 0;
            ledInfo_T.Port = (int)numLedPort.Value;
            
            ledInfo_T.ShowTxt = edtLedTxt.Text.Trim();
            int.TryParse(cmbRunSpeed.Text.Trim(), out showType);
            ledInfo_T.RunSpeed = showType;

            showType = 0;
            // SelectedIndex is -1 when nothing is selected, and that case is saved as 0.
            if (cmbShowType.SelectedIndex > 0) showType = cmbShowType.SelectedIndex;
            ledInfo_T.ShowType = showType;

            ledInfo_T.DelayTime = (int)numDelayTime.Value;
            // SpanTime is always set to 800 here, whatever the stored record held.
            ledInfo_T.SpanTime = 800;

            ledInfo_T.IsFlash = cbxIsFlash.Checked;

            return ledInfo_T;
        }

        //保存Led屏信息
        private void btnSaveLed_Click(object sender, EventArgs e)
        {
            TreeNode ledNd = tvLed.SelectedNode;

            if (ledNd == null)
                return;

            if (ledNd.ImageIndex != 1)
                return;

            General.Struct_C.LedInfo_T ledInfo_T = getLedInfoFromControl();

            // The record is saved under the selected node's text.
            bool ret = ledXml.updLedND(ledNd.Text.Trim(), ledInfo_T);
            if (!ret)
                MessageBox.Show("保存信息失败！");
            else
                MessageBox.Show("保存信息成功！");

        }

        //修改一个Led屏的名称
        private void tsbtnUpdLed_Click(object sender, EventArgs e)
        {
            if (ledTVRootND == null)
                return;

            TreeNode ledNd = tvLed.SelectedNode;
            if (ledNd == null)
                return;

            if (ledNd.ImageIndex != 1)
                return;

            frmNameDlg nameDlg = new frmNameDlg(2, ledNd.Text.Trim());

            nameDlg.ShowInTaskbar = false;
            if (nameDlg.ShowDialog() == DialogResult.OK)
            {
                // The XML is renamed before the tree, and the node text changes only when that
                // succeeds, so the lookup by name keeps working.
                bool ret = ledXml.updLedNDName(ledNd.Text.Trim(), nameDlg.strName);
                if (ret)
                {
                    ledNd.Text = nameDlg.strName;
                }
                else
                {
                    MessageBox.Show("修改led屏名称失败，请检查！");
                }
            }
            nameDlg.Dispose();

        }

        //删除一个Led屏
        private void tsbtnDelLed_Click(object sender, EventArgs e)
        {
            TreeNode ledNd = tvLed.SelectedNode;
            if (ledNd == null)
                return;

            if (ledNd.ImageIndex != 1)
                return;

            string ledName = ledNd.Text.Trim();
            if (MessageBox.Show("要删除该LED屏吗？", "删除LED屏", 
                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The node is removed only after the XML delete succeeds, so the tree never drops
                // a screen that is still stored.
                bool ret = ledXml.delLedND(ledName);
                if (ret)
                {
                    ledNd.Remove();
                    MessageBox.Show("删除该LEd屏成功！");

                }
                else
                {
                    MessageBox.Show("删除该LED失败！");
                }
            }

        }

        private void btnSendLedTxt_Click(object sender, EventArgs e)
        {
            // Uses the values in the controls, so unsaved edits are sent and no tree selection is
            // needed.
            General.Struct_C.LedInfo_T ledInfo_T = getLedInfoFromControl();

            int rt = LedDll_C.SendDataFrame(ledInfo_T.IP, ledInfo_T.Port, ledInfo_T.ShowTxt, ledInfo_T.RunSpeed,
                          ledInfo_T.DelayTime, ledInfo_T.ShowType, ledInfo_T.IsFlash, ledInfo_T.SpanTime);
            // A return of 0 means success and any other value means failure.
            if (rt == 0)
                MessageBox.Show("发送成功！");
            else
                MessageBox.Show("发送失败！");

        }

        //设置Led屏的IP地址
        private void btnSetIPPort_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要想led屏设置IP地址吗？", "设置IP地址和端口号", 
                        MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                int port = (int)numLedPort.Value;
                // Sends the typed IP and the port control's value directly, without saving them to
                // the XML.
                int rt = LedDll_C.SetNetIpPort(edtLedIP.Text.Trim(),port);
                if (rt == 0)
                    MessageBox.Show("向LED屏设置IP地址成功");
                else
                    MessageBox.Show("向LED屏设置IP地址失败");            
 
            }
        }

    }
}
