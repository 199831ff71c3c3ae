/*
 * Tests the main window started on a fresh database. It covers the map, device icons and list it
 * loads, the English texts, icon images by device type and state, the hover tip, and dragging
 * icons with their positions saved. It also runs the context-menu commands and reads their native
 * calls from standard output. Smaller tests cover DeviceInfo's state text, IniFile, ErrorInfo's
 * numbered lines and HeadCharClass's pinyin initials, and two helpers find a device by number in
 * listDevice and the state column of its row in listView1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WR930;
using WR930.General;
using Xunit;

namespace WR930.Tests
{
    public class MainFrmTests
    {
        /// <summary>
        /// First throws if the number is absent, so a missing device fails the test at the lookup.
        /// </summary>
        static DeviceInfo Device(MainFrm frm, string strNum)
        {
            return frm.listDevice.Cast<DeviceInfo>().First(d => d.strDeviceNum == strNum);
        }

        static string ListState(MainFrm frm, string strNum)
        {
            // Column 1 holds the device number and column 3 the shown state text.
            return frm.listView1.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == strNum).SubItems[3].Text;
        }

        [Fact]
        public void StartFillsMapIconsAndListFromTheDatabase()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                Assert.False(frm.bEnglish);
                // Index 76 of the loaded string table is the root group text that the group dialog
                // also shows.
                Assert.Equal("所有分组", frm.strDb.listStr[76]);
                Assert.NotNull(frm.pictureBox1.Image);
                Assert.Equal(4, frm.listDevice.Count);
                Assert.Equal(4, frm.pictureBox1.Controls.OfType<ucDevice>().Count());
                // The icon sits at the position stored for device 8002 in tblDevice, the position
                // the drag test later changes.
                Assert.Equal(new Point(300, 160), Device(frm, "8002").deviceImg.Location);
                Assert.Equal(4, frm.listView1.Items.Count);
                Assert.Equal("离线", ListState(frm, "8001"));
            }
        }

        [Fact]
        public void EnglishSettingGivesEnglishTexts()
        {
            using (MainFrm frm = Helpers.StartMainFrm("english"))
            {
                Assert.True(frm.bEnglish);
                Assert.Equal("Prompt", frm.strDb.listStr[11]);
                Assert.Equal("Offline", ListState(frm, "8001"));
                Assert.Equal("Call", Device(frm, "8001").deviceImg.ContextMenuStrip.Items[0].Text);
            }
        }

        [Fact]
        public void IconShowsOfflineOnlineAndBusyPerType()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                DeviceInfo station = Device(frm, "8001");
                DeviceInfo terminal = Device(frm, "8002");
                // Devices 8001 and 8002 use different image sets: image 1 for offline, 2 once
                // nSipState is 1 and 3 once nCallState is 1, applied by the UpdateImage calls the
                // test makes after each change.
                Assert.Same(frm.imageXunhu1, station.deviceImg.BackgroundImage);
                Assert.Same(frm.imageZhongduan1, terminal.deviceImg.BackgroundImage);
                station.nSipState = terminal.nSipState = 1;
                station.deviceImg.UpdateImage();
                terminal.deviceImg.UpdateImage();
                Assert.Same(frm.imageXunhu2, station.deviceImg.BackgroundImage);
                Assert.Same(frm.imageZhongduan2, terminal.deviceImg.BackgroundImage);
                station.nCallState = terminal.nCallState = 1;
                station.deviceImg.UpdateImage();
                terminal.deviceImg.UpdateImage();
                Assert.Same(frm.imageXunhu3, station.deviceImg.BackgroundImage);
                Assert.Same(frm.imageZhongduan3, terminal.deviceImg.BackgroundImage);
                // While the device is busy, the second menu item is disabled.
                Assert.False(station.deviceImg.ContextMenuStrip.Items[1].Enabled);
            }
        }

        [Fact]
        public void HoverShowsTheTipAndLeavingHidesIt()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                ucDevice icon = Device(frm, "8003").deviceImg;
                // Raise calls the protected handlers directly, so no real mouse is needed; the tip
                // lists ID, IP, state and volume on separate lines.
                Helpers.Raise(icon, "MouseEnter", EventArgs.Empty);
                Assert.True(frm.tips.Visible);
                Assert.Equal("ID：10000003\nIP：127.0.0.13\n状态：离线\n音量：5", frm.tips.Controls[0].Text);
                Helpers.Raise(icon, "MouseLeave", EventArgs.Empty);
                Assert.False(frm.tips.Visible);
            }
        }

        [Fact]
        public void DragMovesOnlyWhenEnabledAndSavesThePosition()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                ucDevice icon = Device(frm, "8002").deviceImg;
                // With bMoveEnable left false, the same press and move leave the icon where it
                // was.
                Helpers.Raise(icon, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Helpers.Raise(icon, "MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 45, 0));
                Assert.Equal(new Point(300, 160), icon.Location);

                frm.bMoveEnable = true;
                // A click without a move leaves the saved position as it was.
                Helpers.Raise(icon, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Helpers.Raise(icon, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("300,160", Helpers.Sql("select posX || ',' || posY from tblDevice where deviceNum='8002'"));

                Helpers.Raise(icon, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // The move counts from the press point: (25,45) minus (5,5) adds (20,40), taking
                // (300,160) to (320,200), and MouseUp writes that position to tblDevice.
                Helpers.Raise(icon, "MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 45, 0));
                Helpers.Raise(icon, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 45, 0));
                Assert.Equal(new Point(320, 200), icon.Location);
                Assert.Equal("320,200", Helpers.Sql("select posX || ',' || posY from tblDevice where deviceNum='8002'"));

                // Dragged past the map's edge, the icon stops at it.
                Helpers.Raise(icon, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // This move would put the icon at (-605,-745), far past the top left corner, so
                // the location is clamped to (0,0).
                Helpers.Raise(icon, "MouseMove", new MouseEventArgs(MouseButtons.Left, 0, -900, -900, 0));
                Assert.Equal(new Point(0, 0), icon.Location);
            }
        }

        [Fact]
        public void CallSurveilAndMonitorReachTheServerAndChangeTheState()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                DeviceInfo info = Device(frm, "8002");
                ToolStripItemCollection items = info.deviceImg.ContextMenuStrip.Items;
                // The output is captured at descriptor 1 because these calls print through native
                // code, which Console redirection does not catch.
                string strOut = Helpers.CaptureStdout(() => items[0].PerformClick());
                // The call item sends Call to 8002 at the SIP address and a state update with 0
                // and 1; the window then records 8002 as the device being called.
                Assert.Contains("WR930_CallDevice(10000002, 8002@127.0.0.1, Call, )", strOut);
                Assert.Contains("WR_UpDeviceState(30000001, 8002, 0, 1)", strOut);
                Assert.Equal(1, info.nCallState);
                Assert.Same(frm.imageZhongduan3, info.deviceImg.BackgroundImage);
                Assert.Equal("呼叫中", ListState(frm, "8002"));
                Assert.True(frm.b_calling);
                Assert.Equal("8002", frm.str_CallingDevNum);

                // The second item sends Scout and the third a state update with 3 and 1 for the
                // same device, and each changes the shown state text.
                strOut = Helpers.CaptureStdout(() => items[1].PerformClick());
                Assert.Contains("WR930_CallDevice(10000002, 8002@127.0.0.1, Scout, )", strOut);
                Assert.Equal("监视中", ListState(frm, "8002"));
                strOut = Helpers.CaptureStdout(() => items[2].PerformClick());
                Assert.Contains("WR_UpDeviceState(30000001, 8002, 3, 1)", strOut);
                Assert.Equal("监听中", ListState(frm, "8002"));
            }
        }

        [Fact]
        public void ShowCallFalseHidesTheCallItem()
        {
            using (MainFrm frm = Helpers.StartMainFrm("chinese", "false"))
            {
                Assert.False(frm.showCall);
                // With ShowCall false, the call item stays in the menu but is not Available, so it
                // is not shown.
                Assert.False(Device(frm, "8002").deviceImg.ContextMenuStrip.Items[0].Available);
            }
        }

        [Fact]
        public void ShowStatePutsTheCallStateBeforeTheSipState()
        {
            // A new DeviceInfo starts offline; call state 3 takes precedence over the online SIP
            // state and is kept in strShowState, while call state 2 falls back to the SIP state
            // text.
            DeviceInfo info = new DeviceInfo();
            Assert.Equal("离线", info.GetShowState());
            info.nSipState = 1;
            Assert.Equal("在线", info.GetShowState());
            info.nCallState = 3;
            Assert.Equal("监视中", info.GetShowState());
            Assert.Equal("监视中", info.strShowState);
            info.nCallState = 2;
            Assert.Equal("在线", info.GetShowState());
        }

        [Fact]
        public void IniFileReadsByTheSectionAndKeyWithoutCase()
        {
            string strFile = Path.GetTempFileName();
            // Section and key match regardless of case and surrounding spaces, and the first match
            // in the section wins; an absent key, section or file gives an empty string.
            File.WriteAllText(strFile, "[other]\nLanguage=x\n[Setting]\n language = English \nLanguage=second\n");
            IniFile ini = new IniFile(strFile);
            Assert.Equal("English", ini.IniReadValue("setting", "LANGUAGE"));
            Assert.Equal("", ini.IniReadValue("setting", "ShowCall"));
            Assert.Equal("", ini.IniReadValue("none", "Language"));
            Assert.Equal("", new IniFile(strFile + ".absent").IniReadValue("setting", "Language"));
        }

        [Fact]
        public void ErrorFileKeepsOnlyNumberedLines()
        {
            // Only lines of the form number=text are kept, in file order, duplicates included, and
            // the text keeps any later '='. Lines with no '=' or no number are dropped, and so are
            // 0 and 012.
            File.WriteAllText(Path.Combine(Helpers.Dir, "errtest.txt"),
                "1=one\n0=zero\n012=lead\nnoequals\n=5\n-3=a=b\n1=again\n");
            ErrorInfo info = new ErrorInfo();
            info.IniteInfo("errtest.txt");
            Assert.Equal(new[] { "1:one", "-3:a=b", "1:again" },
                info.listError.Cast<ErrorData>().Select(d => d.nID + ":" + d.strError));
        }

        [Fact]
        public void HeadCharactersGivePinyinInitials()
        {
            // Each Chinese character gives an upper-case initial while other characters pass
            // through; IsChineseCharacters is true for a letter followed by a Chinese character,
            // and FirstLetter(1600) gives an empty string.
            Assert.Equal("ZGabc", HeadCharClass.StaticGetHeadCharacters("中国abc"));
            Assert.True(new HeadCharClass().IsChineseCharacters("a中"));
            Assert.Equal("", new HeadCharClass().FirstLetter(1600));
        }
    }
}
