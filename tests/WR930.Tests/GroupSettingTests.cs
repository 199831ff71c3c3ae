/*
 * Tests the group picker dialog against the main window's database and settings. It covers the
 * tree built from tblGroup, how the chosen node narrows the main window's device list, and the
 * error box shown when the group table is gone. It also checks the English texts and that the
 * server addresses and the map image are saved through sysParas and read back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WR930;
using Xunit;

namespace WR930.Tests
{
    public class GroupSettingTests
    {
        [Fact]
        public void GroupTreeNestsTheGroupsUnderAllGroupsAndNarrowsTheList()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            using (SelectGroup dlg = new SelectGroup())
            {
                // The dialog is given the main window before Show, and the tree is read only after
                // Show.
                dlg.mainfrm = frm;
                dlg.Show();
                TreeNode root = dlg.treeView1.Nodes[0];
                Assert.Equal("所有分组", root.Text);
                // The root's Tag is 0, the ID that later yields the unfiltered list of all four
                // devices.
                Assert.Equal(0, root.Tag);
                Assert.Equal(new[] { "教学楼", "办公楼" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "一楼", "二楼" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("选择分组", dlg.Text);

                // The first subgroup of the first top group is selected, and nGroupID then gives
                // the ID that ShowDeviceList filters by: two devices for that subgroup, four for
                // the root.
                dlg.treeView1.SelectedNode = root.Nodes[0].Nodes[0];
                frm.ShowDeviceList(dlg.nGroupID);
                Assert.Equal(new[] { "8002", "8003" }, frm.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                dlg.treeView1.SelectedNode = root;
                frm.ShowDeviceList(dlg.nGroupID);
                Assert.Equal(4, frm.listView1.Items.Count);
            }
        }

        [Fact]
        public void FailedGroupQueryShowsTheErrorAndLeavesTheRoot()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            using (SelectGroup dlg = new SelectGroup())
            {
                // Renaming the table makes the group query fail; CloseMessageBoxes dismisses the
                // one resulting box, and its text must name the table.
                Helpers.Sql("alter table tblGroup rename to tblOldGroup");
                dlg.mainfrm = frm;
                Assert.Contains("tblGroup", Helpers.CloseMessageBoxes(dlg.Show).Single());
                Assert.Empty(dlg.treeView1.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void EnglishSettingGivesTheGroupPickerEnglishTexts()
        {
            // The settings file is rewritten before the dialog is built, so the dialog comes up
            // with English texts and sizes.
            Helpers.WriteSetting("english", "true");
            try
            {
                using (SelectGroup dlg = new SelectGroup())
                {
                    Assert.Equal("Select group", dlg.Text);
                    Assert.Equal("Cancel", ((Button)dlg.CancelButton).Text);
                    Assert.Equal(new Size(260, 300), dlg.treeView1.Size);
                }
            }
            finally
            {
                // Restores the UI culture and the default settings whatever the test did, so later
                // tests start in Chinese with calls shown.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                Helpers.WriteSetting("chinese", "true");
            }
        }

        [Fact]
        public void ServerAddressAndMapAreSavedAndReadBack()
        {
            using (MainFrm frm = Helpers.StartMainFrm())
            {
                // An apostrophe in the domain value checks that the quote reaches the table
                // intact; UpdateIP returns 1 and stores the one address in serverIP, SipIP and
                // FtpIP, as the query shows.
                Assert.Equal(1, frm.sysParas.UpdateIP("127.0.0.2", "o'hara"));
                Assert.Equal("o'hara", frm.sysParas.strDomainIP);
                Assert.Equal("127.0.0.2|127.0.0.2|127.0.0.2|o'hara",
                    Helpers.Sql("select serverIP || '|' || SipIP || '|' || FtpIP || '|' || DomainIP from tblSystem"));

                string strMap = Path.Combine(Path.GetTempPath(), "wr930map.png");
                // A blank 64x48 bitmap written to the temp folder becomes the map, so ShowMap must
                // show an image of exactly that size.
                new Bitmap(64, 48).Save(strMap);
                frm.sysParas.UpdateImage(strMap);
                frm.ShowMap();
                Assert.Equal(new Size(64, 48), frm.pictureBox1.Image.Size);
                Assert.Equal("127.0.0.2", frm.sysParas.strSipIP);
            }
        }
    }
}
