/*
 * A small modal dialog that asks for a sign name. nType 2 switches it to rename mode and prefills
 * the box. The OK handler stores the trimmed text in strName before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WR930.LED
{
    /// <summary>
    /// 输入Led屏名称: frmNameDlg() to add, frmNameDlg(2, name) to rename. strName holds the
    /// trimmed name after OK.
    /// </summary>
    public class frmNameDlg : Form
    {
        public string strName = "";
        private Label label1;
        private TextBox edtName;
        private Button btnOK;
        private Button btnCancel;

        public frmNameDlg()
        {
            InitializeComponent();
        }

        public frmNameDlg(int nType, string name)
            : this()
        {
            // Any nType other than 2 keeps the "add" title and an empty box.
            if (nType == 2)
            {
                this.Text = "修改Led屏名称";
                edtName.Text = name;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.edtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "名称：";
            this.edtName.Location = new Point(60, 14);
            this.edtName.Size = new Size(170, 21);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(74, 50);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(155, 50);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(246, 86);
            this.Controls.AddRange(new Control[] { this.label1, this.edtName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "增加Led屏";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This handler runs before the OK button's DialogResult closes the form, so strName is
            // set when ShowDialog returns OK.
            strName = edtName.Text.Trim();
        }
    }
}
