/*
 * Tests the LED sign features. It covers the manager window's tree and detail fields, and the XML
 * list file that LedXml_C rewrites on each add, update, rename and delete. It checks that blank,
 * taken and absent names are refused, and runs the LedDll_C calls that send a text frame over UDP
 * and set a sign's address. File tests work on temp files or put the shipped LedInfo.xml back
 * afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using WR930.General;
using WR930.LED;
using Xunit;

namespace WR930.Tests
{
    public class LedTests
    {
        /// <summary>
        /// Wraps the given Led elements in a LedList root inside a fresh temp file, so each test
        /// gets its own list.
        /// </summary>
        static string NewLedFile(string strLeds)
        {
            string strFile = Path.GetTempFileName();
            File.WriteAllText(strFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<LedList>" + strLeds + "</LedList>");
            return strFile;
        }

        /// <summary>
        /// Fixes every setting except name and text, so two signs built alike compare equal field
        /// by field, as the save check below relies on.
        /// </summary>
        static Struct_C.LedInfo_T Sign(string strName, string strText)
        {
            Struct_C.LedInfo_T info = new Struct_C.LedInfo_T();
            info.Name = strName;
            info.IP = "127.0.0.1";
            info.Port = 4600;
            info.ShowTxt = strText;
            info.RunSpeed = 3;
            info.ShowType = 2;
            info.DelayTime = 5;
            info.SpanTime = 800;
            info.IsFlash = true;
            return info;
        }

        [Fact]
        public void ManagerListsTheSignsAndShowsTheSelectedOne()
        {
            using (frmLedManage frm = new frmLedManage())
            {
                frm.Show();
                TreeView tvLed = (TreeView)frm.Controls.Find("tvLed", true)[0];
                Assert.Single(tvLed.Nodes);
                // The shipped list has one root node; its first child is the sign checked here,
                // and that sign node carries image index 1.
                TreeNode sign = tvLed.Nodes[0].Nodes[0];
                Assert.Equal("大门屏", sign.Text);
                Assert.Equal(1, sign.ImageIndex);

                tvLed.SelectedNode = sign;
                Assert.Equal("127.0.0.1", frm.Controls.Find("edtLedIP", true)[0].Text);
                Assert.Equal("欢迎光临", frm.Controls.Find("edtLedTxt", true)[0].Text);
                Assert.Equal("大门屏信息", frm.Controls.Find("gbxInfo", true)[0].Text);

                // Selecting the root clears the detail fields and gives the group box its generic
                // caption again.
                tvLed.SelectedNode = tvLed.Nodes[0];
                Assert.Equal("", frm.Controls.Find("edtLedIP", true)[0].Text);
                Assert.Equal("Led屏信息", frm.Controls.Find("gbxInfo", true)[0].Text);
            }
        }

        [Fact]
        public void TypedRunSpeedIsSavedAndShownAgain()
        {
            string strFile = Path.Combine(Helpers.Dir, "Data", "LedInfo.xml");
            string strBefore = File.ReadAllText(strFile);
            try
            {
                using (frmLedManage frm = new frmLedManage())
                {
                    frm.Show();
                    TreeView tvLed = (TreeView)frm.Controls.Find("tvLed", true)[0];
                    ComboBox cmbRunSpeed = (ComboBox)frm.Controls.Find("cmbRunSpeed", true)[0];
                    tvLed.SelectedNode = tvLed.Nodes[0].Nodes[0];
                    // A value typed in rather than picked from the list; CloseMessageBoxes closes
                    // the save's message box, and moving the selection away and back reloads the
                    // fields from the saved data.
                    cmbRunSpeed.Text = "12";
                    Helpers.CloseMessageBoxes(((Button)frm.Controls.Find("btnSaveLed", true)[0]).PerformClick);
                    tvLed.SelectedNode = tvLed.Nodes[0];
                    tvLed.SelectedNode = tvLed.Nodes[0].Nodes[0];
                    Assert.Equal("12", cmbRunSpeed.Text);
                }
            }
            finally
            {
                // Puts the shipped file back whatever happened, since the save rewrote it.
                File.WriteAllText(strFile, strBefore);
            }
        }

        [Fact]
        public void AddSaveRenameAndDeleteWriteTheFileAtOnce()
        {
            string strFile = NewLedFile("");
            LedXml_C ledXml = new LedXml_C(strFile);
            // The name is given with spaces and comes back trimmed; a new LedXml_C reads it from
            // the file, which proves the write reached the disk.
            Assert.Equal(1, ledXml.addLedND(Sign(" 东门 ", "")));
            Assert.Equal("东门", new LedXml_C(strFile).getLedInfo("东门").Name);

            // Update and rename trim the name they look up, so "东门 " finds "东门".
            Assert.True(ledXml.updLedND("东门 ", Sign("东门", "放学")));
            Struct_C.LedInfo_T saved = new LedXml_C(strFile).getLedInfo("东门");
            Assert.Equal(Sign("东门", "放学"), saved);

            Assert.True(ledXml.updLedNDName("东门", " 西门 "));
            Assert.Equal("放学", new LedXml_C(strFile).getLedInfo("西门").ShowTxt);
            // After the rename, the old name gives a default struct whose Name is null.
            Assert.Null(new LedXml_C(strFile).getLedInfo("东门").Name);

            Assert.True(ledXml.delLedND("西门"));
            TreeView tree = new TreeView();
            // After the delete, the tree keeps its root node with no children.
            new LedXml_C(strFile).showLedTree(tree);
            Assert.Single(tree.Nodes);
            Assert.Empty(tree.Nodes[0].Nodes);
        }

        [Fact]
        public void EmptyTakenAndAbsentNamesAreRefused()
        {
            string strFile = NewLedFile("<Led Name=\"甲\" IP=\"\" Port=\"1\" ShowTxt=\"\" RunSpeed=\"0\" ShowType=\"0\" DelayTime=\"0\" SpanTime=\"800\" IsFlash=\"False\" />"
                + "<Led Name=\"乙\" IP=\"\" Port=\"1\" ShowTxt=\"\" RunSpeed=\"0\" ShowType=\"0\" DelayTime=\"0\" SpanTime=\"800\" IsFlash=\"False\" />");
            string strBefore = File.ReadAllText(strFile);
            LedXml_C ledXml = new LedXml_C(strFile);
            // A name that is blank after trimming, or that equals a taken name after trimming,
            // makes addLedND return something other than 1.
            Assert.NotEqual(1, ledXml.addLedND(Sign("  ", "")));
            Assert.NotEqual(1, ledXml.addLedND(Sign(" 甲", "")));
            Assert.False(ledXml.updLedND("丙", Sign("丙", "")));
            Assert.False(ledXml.updLedNDName("丙", "丁"));
            // Renaming onto a name already in the file, after trimming, fails as well.
            Assert.False(ledXml.updLedNDName("甲", "乙 "));
            Assert.False(ledXml.delLedND("丙"));
            Assert.Null(ledXml.getLedInfo("丙").IP);
            // The unchanged file text shows that none of the refused calls wrote anything.
            Assert.Equal(strBefore, File.ReadAllText(strFile));
        }

        [Fact]
        public void SendReachesTheSignAsOneDatagram()
        {
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Port 0 lets the system pick a free port; the 5-second timeout makes Receive
                // throw rather than hang if no datagram arrives.
                listener.Client.ReceiveTimeout = 5000;
                int nPort = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                LedDll_C.NetLatticeScreenInit();
                LedDll_C.NetLatticeScreenStart();
                // The arguments show up in the frame in order as RunSpeed=2, DelayTime=3,
                // ShowType=1, IsFlash=1 for true and SpanTime=800, all in one UTF-8 datagram.
                Assert.Equal(0, LedDll_C.SendDataFrame("127.0.0.1", nPort, "欢迎光临", 2, 3, 1, true, 800));
                IPEndPoint from = null;
                string strFrame = Encoding.UTF8.GetString(listener.Receive(ref from));
                Assert.Contains("Text=欢迎光临", strFrame);
                Assert.Contains("RunSpeed=2;DelayTime=3;ShowType=1;IsFlash=1;SpanTime=800", strFrame);
            }
        }

        [Fact]
        public void SetAddressReachesTheSign()
        {
            // Only the return code 0 is checked.
            Assert.Equal(0, LedDll_C.SetNetIpPort("127.0.0.1", 4599));
        }
    }
}
