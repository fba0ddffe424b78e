namespace CostM
{
    partial class CB_AccMateOutPrice3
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbHYear = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHPeriod = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbHSetType_JQ = new System.Windows.Forms.RadioButton();
            this.rbHSetType_YDJQ = new System.Windows.Forms.RadioButton();
            this.rbHSetType_New = new System.Windows.Forms.RadioButton();
            this.rbHSetType_Lower = new System.Windows.Forms.RadioButton();
            this.rbHSetType_Higher = new System.Windows.Forms.RadioButton();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.lblCaption.Text = "第3步 选择会计期间和核算方法";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "会计年";
            // 
            // cmbHYear
            // 
            this.cmbHYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHYear.Location = new System.Drawing.Point(100, 91);
            this.cmbHYear.Name = "cmbHYear";
            this.cmbHYear.Size = new System.Drawing.Size(100, 20);
            this.cmbHYear.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "会计期间";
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
            this.cmbHPeriod.Location = new System.Drawing.Point(310, 91);
            this.cmbHPeriod.Name = "cmbHPeriod";
            this.cmbHPeriod.Size = new System.Drawing.Size(60, 20);
            this.cmbHPeriod.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbHSetType_Higher);
            this.groupBox1.Controls.Add(this.rbHSetType_Lower);
            this.groupBox1.Controls.Add(this.rbHSetType_New);
            this.groupBox1.Controls.Add(this.rbHSetType_YDJQ);
            this.groupBox1.Controls.Add(this.rbHSetType_JQ);
            this.groupBox1.Location = new System.Drawing.Point(40, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 190);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "核算方法";
            // 
            // rbHSetType_JQ
            // 
            this.rbHSetType_JQ.AutoSize = true;
            this.rbHSetType_JQ.Checked = true;
            this.rbHSetType_JQ.Location = new System.Drawing.Point(20, 25);
            this.rbHSetType_JQ.Name = "rbHSetType_JQ";
            this.rbHSetType_JQ.Size = new System.Drawing.Size(95, 16);
            this.rbHSetType_JQ.TabIndex = 0;
            this.rbHSetType_JQ.TabStop = true;
            this.rbHSetType_JQ.Text = "全月加权平均";
            // 
            // rbHSetType_YDJQ
            // 
            this.rbHSetType_YDJQ.AutoSize = true;
            this.rbHSetType_YDJQ.Location = new System.Drawing.Point(20, 57);
            this.rbHSetType_YDJQ.Name = "rbHSetType_YDJQ";
            this.rbHSetType_YDJQ.Size = new System.Drawing.Size(95, 16);
            this.rbHSetType_YDJQ.TabIndex = 1;
            this.rbHSetType_YDJQ.Text = "移动加权平均";
            // 
            // rbHSetType_New
            // 
            this.rbHSetType_New.AutoSize = true;
            this.rbHSetType_New.Location = new System.Drawing.Point(20, 89);
            this.rbHSetType_New.Name = "rbHSetType_New";
            this.rbHSetType_New.Size = new System.Drawing.Size(95, 16);
            this.rbHSetType_New.TabIndex = 2;
            this.rbHSetType_New.Text = "最新进价";
            // 
            // rbHSetType_Lower
            // 
            this.rbHSetType_Lower.AutoSize = true;
            this.rbHSetType_Lower.Location = new System.Drawing.Point(20, 121);
            this.rbHSetType_Lower.Name = "rbHSetType_Lower";
            this.rbHSetType_Lower.Size = new System.Drawing.Size(95, 16);
            this.rbHSetType_Lower.TabIndex = 3;
            this.rbHSetType_Lower.Text = "最低进价";
            // 
            // rbHSetType_Higher
            // 
            this.rbHSetType_Higher.AutoSize = true;
            this.rbHSetType_Higher.Location = new System.Drawing.Point(20, 153);
            this.rbHSetType_Higher.Name = "rbHSetType_Higher";
            this.rbHSetType_Higher.Size = new System.Drawing.Size(95, 16);
            this.rbHSetType_Higher.TabIndex = 4;
            this.rbHSetType_Higher.Text = "最高进价";
            // 
            // CB_AccMateOutPrice3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbHPeriod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbHYear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CB_AccMateOutPrice3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "材料发出单价核算 - 第3步";
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbHYear;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbHPeriod;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbHSetType_JQ;
        public System.Windows.Forms.RadioButton rbHSetType_YDJQ;
        public System.Windows.Forms.RadioButton rbHSetType_New;
        public System.Windows.Forms.RadioButton rbHSetType_Lower;
        public System.Windows.Forms.RadioButton rbHSetType_Higher;
    }
}
