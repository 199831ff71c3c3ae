namespace WR930.LED
{
    partial class frmLedManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.numLedPort = new System.Windows.Forms.NumericUpDown();
            this.btnSaveLed = new System.Windows.Forms.Button();
            this.lblSplit1 = new System.Windows.Forms.Label();
            this.edtLedTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetIPPort = new System.Windows.Forms.Button();
            this.btnSendLedTxt = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edtLedIP = new System.Windows.Forms.TextBox();
            this.cbxIsFlash = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numDelayTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRunSpeed = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbShowType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbxLedTree = new System.Windows.Forms.GroupBox();
            this.tvLed = new System.Windows.Forms.TreeView();
            this.csmenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbtnAddLed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnUpdLed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnDelLed = new System.Windows.Forms.ToolStripMenuItem();
            this.gbxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLedPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTime)).BeginInit();
            this.gbxLedTree.SuspendLayout();
            this.csmenuTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.numLedPort);
            this.gbxInfo.Controls.Add(this.btnSaveLed);
            this.gbxInfo.Controls.Add(this.lblSplit1);
            this.gbxInfo.Controls.Add(this.edtLedTxt);
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.btnSetIPPort);
            this.gbxInfo.Controls.Add(this.btnSendLedTxt);
            this.gbxInfo.Controls.Add(this.label2);
            this.gbxInfo.Controls.Add(this.label6);
            this.gbxInfo.Controls.Add(this.edtLedIP);
            this.gbxInfo.Controls.Add(this.cbxIsFlash);
            this.gbxInfo.Controls.Add(this.label5);
            this.gbxInfo.Controls.Add(this.numDelayTime);
            this.gbxInfo.Controls.Add(this.label3);
            this.gbxInfo.Controls.Add(this.cmbRunSpeed);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.cmbShowType);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxInfo.Location = new System.Drawing.Point(200, 0);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(604, 366);
            this.gbxInfo.TabIndex = 11;
            this.gbxInfo.TabStop = false;
            this.gbxInfo.Text = "Led屏信息";
            // 
            // numLedPort
            // 
            this.numLedPort.Location = new System.Drawing.Point(296, 32);
            this.numLedPort.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numLedPort.Name = "numLedPort";
            this.numLedPort.Size = new System.Drawing.Size(79, 21);
            this.numLedPort.TabIndex = 19;
            // 
            // btnSaveLed
            // 
            this.btnSaveLed.Location = new System.Drawing.Point(192, 212);
            this.btnSaveLed.Name = "btnSaveLed";
            this.btnSaveLed.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLed.TabIndex = 17;
            this.btnSaveLed.Text = "保存";
            this.btnSaveLed.UseVisualStyleBackColor = true;
            this.btnSaveLed.Click += new System.EventHandler(this.btnSaveLed_Click);
            // 
            // lblSplit1
            // 
            this.lblSplit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSplit1.Location = new System.Drawing.Point(4, 83);
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.Size = new System.Drawing.Size(580, 1);
            this.lblSplit1.TabIndex = 14;
            // 
            // edtLedTxt
            // 
            this.edtLedTxt.Location = new System.Drawing.Point(82, 171);
            this.edtLedTxt.Name = "edtLedTxt";
            this.edtLedTxt.Size = new System.Drawing.Size(327, 21);
            this.edtLedTxt.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "LEd屏IP地址：";
            // 
            // btnSetIPPort
            // 
            this.btnSetIPPort.Location = new System.Drawing.Point(492, 33);
            this.btnSetIPPort.Name = "btnSetIPPort";
            this.btnSetIPPort.Size = new System.Drawing.Size(57, 23);
            this.btnSetIPPort.TabIndex = 5;
            this.btnSetIPPort.Text = "设置";
            this.btnSetIPPort.UseVisualStyleBackColor = true;
            this.btnSetIPPort.Click += new System.EventHandler(this.btnSetIPPort_Click);
            // 
            // btnSendLedTxt
            // 
            this.btnSendLedTxt.Location = new System.Drawing.Point(492, 135);
            this.btnSendLedTxt.Name = "btnSendLedTxt";
            this.btnSendLedTxt.Size = new System.Drawing.Size(67, 23);
            this.btnSendLedTxt.TabIndex = 0;
            this.btnSendLedTxt.Text = "发送";
            this.btnSendLedTxt.UseVisualStyleBackColor = true;
            this.btnSendLedTxt.Click += new System.EventHandler(this.btnSendLedTxt_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "端口：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(169, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "(S)";
            // 
            // edtLedIP
            // 
            this.edtLedIP.Location = new System.Drawing.Point(107, 33);
            this.edtLedIP.Name = "edtLedIP";
            this.edtLedIP.Size = new System.Drawing.Size(123, 21);
            this.edtLedIP.TabIndex = 2;
            // 
            // cbxIsFlash
            // 
            this.cbxIsFlash.AutoSize = true;
            this.cbxIsFlash.Location = new System.Drawing.Point(361, 106);
            this.cbxIsFlash.Name = "cbxIsFlash";
            this.cbxIsFlash.Size = new System.Drawing.Size(48, 16);
            this.cbxIsFlash.TabIndex = 10;
            this.cbxIsFlash.Text = "闪烁";
            this.cbxIsFlash.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "显示方式：";
            // 
            // numDelayTime
            // 
            this.numDelayTime.Location = new System.Drawing.Point(90, 137);
            this.numDelayTime.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.numDelayTime.Name = "numDelayTime";
            this.numDelayTime.Size = new System.Drawing.Size(73, 21);
            this.numDelayTime.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(202, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "运行速度：";
            // 
            // cmbRunSpeed
            // 
            this.cmbRunSpeed.FormattingEnabled = true;
            this.cmbRunSpeed.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbRunSpeed.Location = new System.Drawing.Point(273, 105);
            this.cmbRunSpeed.Name = "cmbRunSpeed";
            this.cmbRunSpeed.Size = new System.Drawing.Size(71, 20);
            this.cmbRunSpeed.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "停留时间：";
            // 
            // cmbShowType
            // 
            this.cmbShowType.FormattingEnabled = true;
            this.cmbShowType.Items.AddRange(new object[] {
            "连续上移",
            "连续下移",
            "连续左移"});
            this.cmbShowType.Location = new System.Drawing.Point(90, 103);
            this.cmbShowType.Name = "cmbShowType";
            this.cmbShowType.Size = new System.Drawing.Size(92, 20);
            this.cmbShowType.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "文字：";
            // 
            // gbxLedTree
            // 
            this.gbxLedTree.Controls.Add(this.tvLed);
            this.gbxLedTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxLedTree.Location = new System.Drawing.Point(0, 0);
            this.gbxLedTree.Name = "gbxLedTree";
            this.gbxLedTree.Size = new System.Drawing.Size(200, 366);
            this.gbxLedTree.TabIndex = 10;
            this.gbxLedTree.TabStop = false;
            this.gbxLedTree.Text = "Led屏列表(右键编辑）";
            // 
            // tvLed
            // 
            this.tvLed.ContextMenuStrip = this.csmenuTree;
            this.tvLed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLed.Location = new System.Drawing.Point(3, 17);
            this.tvLed.Name = "tvLed";
            this.tvLed.Size = new System.Drawing.Size(194, 346);
            this.tvLed.TabIndex = 0;
            this.tvLed.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLed_AfterSelect);
            // 
            // csmenuTree
            // 
            this.csmenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAddLed,
            this.tsbtnUpdLed,
            this.tsbtnDelLed});
            this.csmenuTree.Name = "csmenuTree";
            this.csmenuTree.Size = new System.Drawing.Size(101, 70);
            // 
            // tsbtnAddLed
            // 
            this.tsbtnAddLed.Name = "tsbtnAddLed";
            this.tsbtnAddLed.Size = new System.Drawing.Size(100, 22);
            this.tsbtnAddLed.Text = "增加";
            this.tsbtnAddLed.Click += new System.EventHandler(this.tsbtnAddLed_Click);
            // 
            // tsbtnUpdLed
            // 
            this.tsbtnUpdLed.Name = "tsbtnUpdLed";
            this.tsbtnUpdLed.Size = new System.Drawing.Size(100, 22);
            this.tsbtnUpdLed.Text = "修改";
            this.tsbtnUpdLed.Click += new System.EventHandler(this.tsbtnUpdLed_Click);
            // 
            // tsbtnDelLed
            // 
            this.tsbtnDelLed.Name = "tsbtnDelLed";
            this.tsbtnDelLed.Size = new System.Drawing.Size(100, 22);
            this.tsbtnDelLed.Text = "删除";
            this.tsbtnDelLed.Click += new System.EventHandler(this.tsbtnDelLed_Click);
            // 
            // frmLedManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 366);
            this.Controls.Add(this.gbxInfo);
            this.Controls.Add(this.gbxLedTree);
            this.Name = "frmLedManage";
            this.Text = "Led管理";
            this.Load += new System.EventHandler(this.frmLedManage_Load);
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLedPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTime)).EndInit();
            this.gbxLedTree.ResumeLayout(false);
            this.csmenuTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.NumericUpDown numLedPort;
        private System.Windows.Forms.Button btnSaveLed;
        private System.Windows.Forms.Label lblSplit1;
        private System.Windows.Forms.TextBox edtLedTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSetIPPort;
        private System.Windows.Forms.Button btnSendLedTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox edtLedIP;
        private System.Windows.Forms.CheckBox cbxIsFlash;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numDelayTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRunSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbShowType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbxLedTree;
        private System.Windows.Forms.TreeView tvLed;
        private System.Windows.Forms.ContextMenuStrip csmenuTree;
        private System.Windows.Forms.ToolStripMenuItem tsbtnAddLed;
        private System.Windows.Forms.ToolStripMenuItem tsbtnUpdLed;
        private System.Windows.Forms.ToolStripMenuItem tsbtnDelLed;
    }
}
