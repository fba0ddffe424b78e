namespace CostM
{
    partial class CB_ShareFees3
    {
        private System.ComponentModel.IContainer components = null;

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
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.cmdBack = new System.Windows.Forms.ToolStripButton();
            this.cmdNext = new System.Windows.Forms.ToolStripButton();
            this.cmdCancel = new System.Windows.Forms.ToolStripButton();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblHYear = new System.Windows.Forms.Label();
            this.cmbHYear = new System.Windows.Forms.ComboBox();
            this.lblHPeriod = new System.Windows.Forms.Label();
            this.cmbHPeriod = new System.Windows.Forms.ComboBox();
            this.grpSetType = new System.Windows.Forms.GroupBox();
            this.rbHSetType_CZ = new System.Windows.Forms.RadioButton();
            this.rbHSetType_CL = new System.Windows.Forms.RadioButton();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            this.grpSetType.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdBack,
            this.cmdNext,
            this.cmdCancel});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Size = new System.Drawing.Size(480, 25);
            this.Tool.TabIndex = 0;
            // 
            // cmdBack
            // 
            this.cmdBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(48, 22);
            this.cmdBack.Text = "上一步";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(48, 22);
            this.cmdNext.Text = "下一步";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(36, 22);
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 25);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(480, 53);
            this.pPic.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(178, 21);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "会计期间与分摊标准";
            // 
            // lblHYear
            // 
            this.lblHYear.AutoSize = true;
            this.lblHYear.Location = new System.Drawing.Point(40, 103);
            this.lblHYear.Name = "lblHYear";
            this.lblHYear.Size = new System.Drawing.Size(41, 12);
            this.lblHYear.TabIndex = 2;
            this.lblHYear.Text = "会计年";
            // 
            // cmbHYear
            // 
            this.cmbHYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHYear.Location = new System.Drawing.Point(110, 100);
            this.cmbHYear.Name = "cmbHYear";
            this.cmbHYear.Size = new System.Drawing.Size(90, 20);
            this.cmbHYear.TabIndex = 3;
            // 
            // lblHPeriod
            // 
            this.lblHPeriod.AutoSize = true;
            this.lblHPeriod.Location = new System.Drawing.Point(230, 103);
            this.lblHPeriod.Name = "lblHPeriod";
            this.lblHPeriod.Size = new System.Drawing.Size(53, 12);
            this.lblHPeriod.TabIndex = 4;
            this.lblHPeriod.Text = "会计期间";
            // 
            // cmbHPeriod
            // 
            this.cmbHPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbHPeriod.Location = new System.Drawing.Point(300, 100);
            this.cmbHPeriod.Name = "cmbHPeriod";
            this.cmbHPeriod.Size = new System.Drawing.Size(60, 20);
            this.cmbHPeriod.TabIndex = 5;
            // 
            // grpSetType
            // 
            this.grpSetType.Controls.Add(this.rbHSetType_CZ);
            this.grpSetType.Controls.Add(this.rbHSetType_CL);
            this.grpSetType.Location = new System.Drawing.Point(40, 140);
            this.grpSetType.Name = "grpSetType";
            this.grpSetType.Size = new System.Drawing.Size(320, 90);
            this.grpSetType.TabIndex = 6;
            this.grpSetType.TabStop = false;
            this.grpSetType.Text = "分摊标准";
            // 
            // rbHSetType_CZ
            // 
            this.rbHSetType_CZ.AutoSize = true;
            this.rbHSetType_CZ.Checked = true;
            this.rbHSetType_CZ.Location = new System.Drawing.Point(24, 28);
            this.rbHSetType_CZ.Name = "rbHSetType_CZ";
            this.rbHSetType_CZ.Size = new System.Drawing.Size(59, 16);
            this.rbHSetType_CZ.TabIndex = 0;
            this.rbHSetType_CZ.TabStop = true;
            this.rbHSetType_CZ.Text = "按产值";
            // 
            // rbHSetType_CL
            // 
            this.rbHSetType_CL.AutoSize = true;
            this.rbHSetType_CL.Location = new System.Drawing.Point(24, 58);
            this.rbHSetType_CL.Name = "rbHSetType_CL";
            this.rbHSetType_CL.Size = new System.Drawing.Size(59, 16);
            this.rbHSetType_CL.TabIndex = 1;
            this.rbHSetType_CL.Text = "按产量";
            // 
            // CB_ShareFees3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.grpSetType);
            this.Controls.Add(this.cmbHPeriod);
            this.Controls.Add(this.lblHPeriod);
            this.Controls.Add(this.cmbHYear);
            this.Controls.Add(this.lblHYear);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CB_ShareFees3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "费用分摊 - 第3步";
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.grpSetType.ResumeLayout(false);
            this.grpSetType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton cmdBack;
        private System.Windows.Forms.ToolStripButton cmdNext;
        private System.Windows.Forms.ToolStripButton cmdCancel;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblHYear;
        public System.Windows.Forms.ComboBox cmbHYear;
        private System.Windows.Forms.Label lblHPeriod;
        public System.Windows.Forms.ComboBox cmbHPeriod;
        private System.Windows.Forms.GroupBox grpSetType;
        public System.Windows.Forms.RadioButton rbHSetType_CZ;
        public System.Windows.Forms.RadioButton rbHSetType_CL;
    }
}
