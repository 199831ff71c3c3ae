/*
 * A modal dialog that edits the server address, the domain and the map picture through the main
 * window's SystemParas. The fields start from the current values. OK always saves the address and
 * domain, replaces the map only when a file was chosen, and reports success from UpdateIP's result
 * alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WR930.SysSetting
{
    /// <summary>
    /// 系统设置: the server address and domain (SystemParas.UpdateIP) and the map picture
    /// (SystemParas.UpdateImage).
    /// </summary>
    public class frmSysSetting : Form
    {
        private MainFrm mainfrm;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox edtServerIP;
        private TextBox edtDomain;
        private TextBox edtMap;
        private Button btnMap;
        private Button btnOK;
        private Button btnCancel;

        public frmSysSetting(MainFrm main)
        {
            mainfrm = main;
            InitializeComponent();
            // The map box starts empty, so the map stays as it is unless a file is picked.
            edtServerIP.Text = mainfrm.sysParas.strServerIP;
            edtDomain.Text = mainfrm.sysParas.strDomainIP;
            if (mainfrm.bEnglish)
            {
                this.Text = "Settings";
                label1.Text = "Server IP:";
                label2.Text = "Domain:";
                label3.Text = "Map:";
                btnCancel.Text = "Cancel";
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.edtServerIP = new TextBox();
            this.edtDomain = new TextBox();
            this.edtMap = new TextBox();
            this.btnMap = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Text = "服务器IP：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 46);
            this.label2.Text = "域：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 76);
            this.label3.Text = "地图：";
            this.edtServerIP.Location = new Point(100, 12);
            this.edtServerIP.Size = new Size(200, 21);
            this.edtDomain.Location = new Point(100, 42);
            this.edtDomain.Size = new Size(200, 21);
            this.edtMap.Location = new Point(100, 72);
            this.edtMap.Size = new Size(166, 21);
            this.btnMap.Location = new Point(270, 71);
            this.btnMap.Size = new Size(30, 23);
            this.btnMap.Text = "...";
            this.btnMap.Click += new EventHandler(this.btnMap_Click);
            this.btnOK.Location = new Point(144, 108);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 108);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(314, 144);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.edtServerIP,
                this.edtDomain, this.edtMap, this.btnMap, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统设置";
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images|*.png;*.jpg;*.bmp;*.gif";
                if (dlg.ShowDialog() == DialogResult.OK)
                    edtMap.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Runs on every OK, even when the texts did not change.
            int n = mainfrm.sysParas.UpdateIP(edtServerIP.Text, edtDomain.Text);
            if (edtMap.Text.Trim() != "")
            {
                mainfrm.sysParas.UpdateImage(edtMap.Text.Trim());
                // ShowMap rebuilds SystemParas, so the new picture appears at once.
                mainfrm.ShowMap();
            }
            if (n > 0)
                MessageBox.Show(mainfrm.bEnglish ? "Saved." : "设置成功！");
            else
                MessageBox.Show(mainfrm.bEnglish ? "Saving failed." : "设置失败！");
            // Setting DialogResult closes the modal dialog; the OK button has no DialogResult of
            // its own.
            this.DialogResult = DialogResult.OK;
        }
    }
}
