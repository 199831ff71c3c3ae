namespace WR930
{
  partial class SelectGroup
  {
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectGroup));
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // treeView1
      // 
      this.treeView1.AccessibleDescription = null;
      this.treeView1.AccessibleName = null;
      resources.ApplyResources(this.treeView1, "treeView1");
      this.treeView1.BackgroundImage = null;
      this.treeView1.Font = null;
      this.treeView1.HideSelection = false;
      this.treeView1.Name = "treeView1";
      this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
      this.treeView1.MouseEnter += new System.EventHandler(this.treeView1_MouseEnter);
      // 
      // button1
      // 
      this.button1.AccessibleDescription = null;
      this.button1.AccessibleName = null;
      resources.ApplyResources(this.button1, "button1");
      this.button1.BackgroundImage = null;
      this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button1.Font = null;
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // button2
      // 
      this.button2.AccessibleDescription = null;
      this.button2.AccessibleName = null;
      resources.ApplyResources(this.button2, "button2");
      this.button2.BackgroundImage = null;
      this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button2.Font = null;
      this.button2.Name = "button2";
      this.button2.UseVisualStyleBackColor = true;
      // 
      // SelectGroup
      // 
      this.AcceptButton = this.button1;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.CancelButton = this.button2;
      this.Controls.Add(this.button2);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.treeView1);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "SelectGroup";
      this.Load += new System.EventHandler(this.SelectGroup_Load);
      this.MouseEnter += new System.EventHandler(this.SelectGroup_MouseEnter);
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
  }
}
