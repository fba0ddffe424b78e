namespace CostM
{
    partial class CB_AccMateOutPrice2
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
            this.rbHMaterAll = new System.Windows.Forms.RadioButton();
            this.rbHMaterAToB = new System.Windows.Forms.RadioButton();
            this.txtHBMaterID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEMaterID = new System.Windows.Forms.TextBox();
            this.rbHMaterOne = new System.Windows.Forms.RadioButton();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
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
            this.Tool.Size = new System.Drawing.Size(584, 25);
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
            this.pPic.Size = new System.Drawing.Size(584, 53);
            this.pPic.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(200, 19);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "第2步 选择物料范围";
            // 
            // rbHMaterAll
            // 
            this.rbHMaterAll.AutoSize = true;
            this.rbHMaterAll.Checked = true;
            this.rbHMaterAll.Location = new System.Drawing.Point(40, 95);
            this.rbHMaterAll.Name = "rbHMaterAll";
            this.rbHMaterAll.Size = new System.Drawing.Size(47, 16);
            this.rbHMaterAll.TabIndex = 2;
            this.rbHMaterAll.TabStop = true;
            this.rbHMaterAll.Text = "全部";
            // 
            // rbHMaterAToB
            // 
            this.rbHMaterAToB.AutoSize = true;
            this.rbHMaterAToB.Location = new System.Drawing.Point(40, 135);
            this.rbHMaterAToB.Name = "rbHMaterAToB";
            this.rbHMaterAToB.Size = new System.Drawing.Size(35, 16);
            this.rbHMaterAToB.TabIndex = 3;
            this.rbHMaterAToB.Text = "从";
            // 
            // txtHBMaterID
            // 
            this.txtHBMaterID.Location = new System.Drawing.Point(100, 132);
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHBMaterID.Size = new System.Drawing.Size(150, 21);
            this.txtHBMaterID.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "到";
            // 
            // txtHEMaterID
            // 
            this.txtHEMaterID.Location = new System.Drawing.Point(295, 132);
            this.txtHEMaterID.Name = "txtHEMaterID";
            this.txtHEMaterID.Size = new System.Drawing.Size(150, 21);
            this.txtHEMaterID.TabIndex = 6;
            // 
            // rbHMaterOne
            // 
            this.rbHMaterOne.AutoSize = true;
            this.rbHMaterOne.Location = new System.Drawing.Point(40, 175);
            this.rbHMaterOne.Name = "rbHMaterOne";
            this.rbHMaterOne.Size = new System.Drawing.Size(47, 16);
            this.rbHMaterOne.TabIndex = 7;
            this.rbHMaterOne.Text = "单个";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.Location = new System.Drawing.Point(100, 172);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(150, 21);
            this.txtHMaterID.TabIndex = 8;
            // 
            // CB_AccMateOutPrice2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.txtHMaterID);
            this.Controls.Add(this.rbHMaterOne);
            this.Controls.Add(this.txtHEMaterID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHBMaterID);
            this.Controls.Add(this.rbHMaterAToB);
            this.Controls.Add(this.rbHMaterAll);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CB_AccMateOutPrice2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "材料发出单价核算 - 第2步";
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
        public System.Windows.Forms.RadioButton rbHMaterAll;
        public System.Windows.Forms.RadioButton rbHMaterAToB;
        public System.Windows.Forms.TextBox txtHBMaterID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHEMaterID;
        public System.Windows.Forms.RadioButton rbHMaterOne;
        public System.Windows.Forms.TextBox txtHMaterID;
    }
}
