namespace CostM
{
    partial class CB_ShareFees2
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
            this.rbHDeptAll = new System.Windows.Forms.RadioButton();
            this.rbHDeptAToB = new System.Windows.Forms.RadioButton();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
            this.rbHDeptOne = new System.Windows.Forms.RadioButton();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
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
            this.lblCaption.Size = new System.Drawing.Size(94, 21);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "部门范围";
            // 
            // rbHDeptAll
            // 
            this.rbHDeptAll.AutoSize = true;
            this.rbHDeptAll.Checked = true;
            this.rbHDeptAll.Location = new System.Drawing.Point(40, 100);
            this.rbHDeptAll.Name = "rbHDeptAll";
            this.rbHDeptAll.Size = new System.Drawing.Size(71, 16);
            this.rbHDeptAll.TabIndex = 2;
            this.rbHDeptAll.TabStop = true;
            this.rbHDeptAll.Text = "全部部门";
            // 
            // rbHDeptAToB
            // 
            this.rbHDeptAToB.AutoSize = true;
            this.rbHDeptAToB.Location = new System.Drawing.Point(40, 140);
            this.rbHDeptAToB.Name = "rbHDeptAToB";
            this.rbHDeptAToB.Size = new System.Drawing.Size(95, 16);
            this.rbHDeptAToB.TabIndex = 3;
            this.rbHDeptAToB.Text = "部门代码从";
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(150, 137);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(110, 21);
            this.txtHBDeptID.TabIndex = 4;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(272, 141);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "到";
            // 
            // txtHEDeptID
            // 
            this.txtHEDeptID.Location = new System.Drawing.Point(300, 137);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(110, 21);
            this.txtHEDeptID.TabIndex = 6;
            // 
            // rbHDeptOne
            // 
            this.rbHDeptOne.AutoSize = true;
            this.rbHDeptOne.Location = new System.Drawing.Point(40, 180);
            this.rbHDeptOne.Name = "rbHDeptOne";
            this.rbHDeptOne.Size = new System.Drawing.Size(95, 16);
            this.rbHDeptOne.TabIndex = 7;
            this.rbHDeptOne.Text = "单个部门代码";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.Location = new System.Drawing.Point(150, 177);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(110, 21);
            this.txtHDeptID.TabIndex = 8;
            // 
            // CB_ShareFees2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.txtHDeptID);
            this.Controls.Add(this.rbHDeptOne);
            this.Controls.Add(this.txtHEDeptID);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtHBDeptID);
            this.Controls.Add(this.rbHDeptAToB);
            this.Controls.Add(this.rbHDeptAll);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CB_ShareFees2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "费用分摊 - 第2步";
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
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
        public System.Windows.Forms.RadioButton rbHDeptAll;
        public System.Windows.Forms.RadioButton rbHDeptAToB;
        public System.Windows.Forms.TextBox txtHBDeptID;
        private System.Windows.Forms.Label lblTo;
        public System.Windows.Forms.TextBox txtHEDeptID;
        public System.Windows.Forms.RadioButton rbHDeptOne;
        public System.Windows.Forms.TextBox txtHDeptID;
    }
}
