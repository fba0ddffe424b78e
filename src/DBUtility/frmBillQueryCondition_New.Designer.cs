namespace DBUtility
{
    partial class frmBillQueryCondition_New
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
            this.cmdOK = new System.Windows.Forms.ToolStripButton();
            this.cmdRestore = new System.Windows.Forms.ToolStripButton();
            this.cmdCancel = new System.Windows.Forms.ToolStripButton();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdCondition = new System.Windows.Forms.DataGridView();
            this.colField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCompare = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFrozenCol = new System.Windows.Forms.Label();
            this.txtFrozenCol = new System.Windows.Forms.TextBox();
            this.lblHComplete = new System.Windows.Forms.Label();
            this.cmbHComplete = new System.Windows.Forms.ComboBox();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOK,
            this.cmdRestore,
            this.cmdCancel});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Size = new System.Drawing.Size(464, 25);
            this.Tool.TabIndex = 0;
            // 
            // cmdOK
            // 
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(36, 22);
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(36, 22);
            this.cmdRestore.Text = "恢复";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // cmdCancel
            // 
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
            this.pPic.Size = new System.Drawing.Size(464, 40);
            this.pPic.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(72, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "查询条件";
            // 
            // grdCondition
            // 
            this.grdCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colField,
            this.colCompare,
            this.colValue});
            this.grdCondition.Location = new System.Drawing.Point(12, 74);
            this.grdCondition.Name = "grdCondition";
            this.grdCondition.RowHeadersWidth = 24;
            this.grdCondition.Size = new System.Drawing.Size(440, 200);
            this.grdCondition.TabIndex = 2;
            // 
            // colField
            // 
            this.colField.HeaderText = "列名";
            this.colField.Name = "colField";
            this.colField.Width = 150;
            // 
            // colCompare
            // 
            this.colCompare.HeaderText = "比较";
            this.colCompare.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            ">=",
            "<",
            "<=",
            "like"});
            this.colCompare.Name = "colCompare";
            this.colCompare.Width = 80;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            this.colValue.Width = 182;
            // 
            // lblFrozenCol
            // 
            this.lblFrozenCol.AutoSize = true;
            this.lblFrozenCol.Location = new System.Drawing.Point(12, 288);
            this.lblFrozenCol.Name = "lblFrozenCol";
            this.lblFrozenCol.Size = new System.Drawing.Size(53, 12);
            this.lblFrozenCol.TabIndex = 3;
            this.lblFrozenCol.Text = "冻结列数";
            // 
            // txtFrozenCol
            // 
            this.txtFrozenCol.Location = new System.Drawing.Point(80, 284);
            this.txtFrozenCol.Name = "txtFrozenCol";
            this.txtFrozenCol.Size = new System.Drawing.Size(60, 21);
            this.txtFrozenCol.TabIndex = 4;
            this.txtFrozenCol.Text = "0";
            // 
            // lblHComplete
            // 
            this.lblHComplete.AutoSize = true;
            this.lblHComplete.Location = new System.Drawing.Point(170, 288);
            this.lblHComplete.Name = "lblHComplete";
            this.lblHComplete.Size = new System.Drawing.Size(53, 12);
            this.lblHComplete.TabIndex = 5;
            this.lblHComplete.Text = "分单显示";
            // 
            // cmbHComplete
            // 
            this.cmbHComplete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHComplete.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbHComplete.Location = new System.Drawing.Point(238, 284);
            this.cmbHComplete.Name = "cmbHComplete";
            this.cmbHComplete.Size = new System.Drawing.Size(60, 20);
            this.cmbHComplete.TabIndex = 6;
            // 
            // frmBillQueryCondition_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 320);
            this.Controls.Add(this.cmbHComplete);
            this.Controls.Add(this.lblHComplete);
            this.Controls.Add(this.txtFrozenCol);
            this.Controls.Add(this.lblFrozenCol);
            this.Controls.Add(this.grdCondition);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBillQueryCondition_New";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.frmBillQueryCondition_New_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton cmdOK;
        private System.Windows.Forms.ToolStripButton cmdRestore;
        private System.Windows.Forms.ToolStripButton cmdCancel;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.DataGridView grdCondition;
        private System.Windows.Forms.DataGridViewComboBoxColumn colField;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCompare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Label lblFrozenCol;
        public System.Windows.Forms.TextBox txtFrozenCol;
        private System.Windows.Forms.Label lblHComplete;
        public System.Windows.Forms.ComboBox cmbHComplete;
    }
}
