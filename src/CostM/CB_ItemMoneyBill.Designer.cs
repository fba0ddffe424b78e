namespace CostM
{
    partial class CB_ItemMoneyBill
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
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbHYear = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbHPeriod = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbHDeptID = new System.Windows.Forms.ComboBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.colHItemID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colHBeginQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHEndQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHMissQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bc,
            this.toolStripSeparator1,
            this.tc});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Size = new System.Drawing.Size(760, 40);
            this.Tool.TabIndex = 0;
            this.Tool.Text = "toolStrip1";
            // 
            // bc
            // 
            this.bc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 37);
            this.bc.Text = "保存";
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // tc
            // 
            this.tc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 37);
            this.tc.Text = "退出";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.Controls.Add(this.cmbHDeptID);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.cmbHPeriod);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.cmbHYear);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.dtpHDate);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.txtHBillNo);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 40);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(760, 90);
            this.pPic.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(76, 21);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "费用单";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "单据号：";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(68, 52);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(110, 21);
            this.txtHBillNo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "日期：";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.Location = new System.Drawing.Point(234, 52);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(100, 21);
            this.dtpHDate.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "年：";
            // 
            // cmbHYear
            // 
            this.cmbHYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHYear.Location = new System.Drawing.Point(378, 52);
            this.cmbHYear.Name = "cmbHYear";
            this.cmbHYear.Size = new System.Drawing.Size(60, 20);
            this.cmbHYear.TabIndex = 6;
            this.cmbHYear.SelectedIndexChanged += new System.EventHandler(this.cmbHYear_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(446, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "月：";
            // 
            // cmbHPeriod
            // 
            this.cmbHPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHPeriod.Location = new System.Drawing.Point(478, 52);
            this.cmbHPeriod.Name = "cmbHPeriod";
            this.cmbHPeriod.Size = new System.Drawing.Size(45, 20);
            this.cmbHPeriod.TabIndex = 8;
            this.cmbHPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbHYear_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(536, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "业户：";
            // 
            // cmbHDeptID
            // 
            this.cmbHDeptID.DisplayMember = "HName";
            this.cmbHDeptID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHDeptID.Location = new System.Drawing.Point(580, 52);
            this.cmbHDeptID.Name = "cmbHDeptID";
            this.cmbHDeptID.Size = new System.Drawing.Size(150, 20);
            this.cmbHDeptID.TabIndex = 10;
            this.cmbHDeptID.ValueMember = "HItemID";
            // 
            // grdMain
            // 
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHItemID,
            this.colHBeginQty,
            this.colHEndQty,
            this.colHMissQty,
            this.colHQty,
            this.colHPrice,
            this.colHMoney});
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 130);
            this.grdMain.Name = "grdMain";
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(760, 300);
            this.grdMain.TabIndex = 2;
            this.grdMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellValueChanged);
            // 
            // colHItemID
            // 
            this.colHItemID.HeaderText = "费用项目";
            this.colHItemID.Name = "HItemID";
            this.colHItemID.Width = 120;
            // 
            // colHBeginQty
            // 
            this.colHBeginQty.HeaderText = "开始数值";
            this.colHBeginQty.Name = "HBeginQty";
            // 
            // colHEndQty
            // 
            this.colHEndQty.HeaderText = "结束数值";
            this.colHEndQty.Name = "HEndQty";
            // 
            // colHMissQty
            // 
            this.colHMissQty.HeaderText = "损耗";
            this.colHMissQty.Name = "HMissQty";
            // 
            // colHQty
            // 
            this.colHQty.HeaderText = "数量";
            this.colHQty.Name = "HQty";
            this.colHQty.ReadOnly = true;
            // 
            // colHPrice
            // 
            this.colHPrice.HeaderText = "单价";
            this.colHPrice.Name = "HPrice";
            // 
            // colHMoney
            // 
            this.colHMoney.HeaderText = "金额";
            this.colHMoney.Name = "HMoney";
            this.colHMoney.ReadOnly = true;
            // 
            // CB_ItemMoneyBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 430);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "CB_ItemMoneyBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "费用单";
            this.Load += new System.EventHandler(this.CB_ItemMoneyBill_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbHYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbHPeriod;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbHDeptID;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridViewComboBoxColumn colHItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHBeginQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHEndQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHMissQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHMoney;
    }
}
