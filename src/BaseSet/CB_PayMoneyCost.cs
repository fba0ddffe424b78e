/*
 * Loads an .xls sheet or a .csv file into a read-only grid, then saves the grid's rows as cost
 * records for one chosen year and period. Opening a file fills grdmain, and the import button
 * passes the chosen template to WriteClass. WriteClass first runs Pay_WriteClass over matching
 * rows only to count them, then deletes the stored records of that period and runs Pay_WriteClass
 * again before each save. Pay_WriteClass fills the shared BillNew.omodel from one row, turning
 * department, product and process names into IDs through three lookup objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Pub_Class;
using DBUtility;

namespace BaseSet
{
    public class CB_PayMoneyCost : System.Windows.Forms.Form
    {        
        public CB_PayMoneyCost()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One record object serves the whole form, so each save writes whatever Pay_WriteClass
        /// last put into its omodel.
        /// </summary>
        private DAL.ClsCB_PayMoneyCost_D BillNew = new DAL.ClsCB_PayMoneyCost_D();
        /// <summary>
        /// When a name matches, GetInfoByName returns true and leaves the match in omodel.HItemID,
        /// which Pay_WriteClass copies into the record.
        /// </summary>
        private DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
        private DAL.ClsGy_Material_View oMat = new DAL.ClsGy_Material_View();
        private DAL.ClsGy_Process_View oPro = new DAL.ClsGy_Process_View();

        /// <summary>
        /// The body is empty. The Load handler calls it, so anything added here runs once when the
        /// form opens.
        /// </summary>
        private void initHeadCaption()
        {
            
        }
        /// <summary>
        /// The template list is a drop-down list, so with nothing chosen its text is empty and
        /// WriteClass only shows the template prompt.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            this.WriteClass(cmbHDataInTmp.Text);            
        }
        public void WriteClass(string sName)
        {
            SQLHelper.ClsCN cn=new SQLHelper.ClsCN ();
            // For example, 2014 and 3 keep only grid rows whose 年 cell is 2014 and whose 月 cell is
            // 3.
            long Year=Pub_Class.ClsPub.isLong(cmbHYear.Text);
            long Period=Pub_Class.ClsPub.isLong(cmbHPeriod.Text);
            if (sName == "工资成本导入")
            {
                // The rows of the chosen year and period are checked first. Without a row to save the
                // stored records stay, and rows that would be skipped are shown before any is deleted.
                int iRows = 0, iSkip = 0;
                for (int i = 0; i <= grdmain.Rows.Count - 1; i++)
                {
                    if (Year == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[Gy_BaseFun.Fun_GetCol("年", grdmain)].Value) &&
                        Period == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[Gy_BaseFun.Fun_GetCol("月", grdmain)].Value))
                    {
                        // This pass saves nothing but still fills omodel. For example, five
                        // matching rows with one unknown 部门 give iRows 4 and iSkip 1.
                        if (Pay_WriteClass(i)) iRows++; else iSkip++;
                    }
                }
                if (iRows == 0)
                {
                    MessageBox.Show("没有可导入的数据");
                    return;
                }
                // A cancel returns before the delete, so the stored records of the period are
                // kept.
                if (iSkip > 0 && MessageBox.Show("有" + iSkip + "行的部门、产品或工序不存在，不会导入，是否继续？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                // Every stored record of the year and period is removed, not only the ones in the
                // grid, so the import replaces the whole period.
                cn.RunProc("delete CB_PayMoneyCost where HYear=" + Year + " and " +
                            "HPeriod=" + Period);
                for (int i = 0; i <= grdmain.Rows.Count - 1; i++)
                {
                 // A row is saved only if its own 年 and 月 cells equal the chosen year and period.
                 // The && stops before Pay_WriteClass, so non-matching rows are never looked up.
                 if (Year == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[Gy_BaseFun.Fun_GetCol("年", grdmain)].Value) &&
                    Period == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[Gy_BaseFun.Fun_GetCol("月", grdmain)].Value) 
                    && Pay_WriteClass(i))
                    {
                        // BillNew is reused for every row. AddBill saves whatever omodel holds at
                        // that moment, which Pay_WriteClass has just overwritten for this row.
                        BillNew.AddBill(ref ClsPub.sExeReturnInfo);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择导入模板");
                return;
            }
            // The grid is unbound after import. A second press then finds no rows and returns at
            // the no-data check before it deletes anything.
            MessageBox.Show("导入完毕");
            grdmain.DataSource = null;
        }
        /// <summary>
        /// Column indexes are found by header text on each call. The checks run in this order:
        /// department, product, process. The first name that is not found sets that ID to 0 and
        /// returns false. Fields that would be filled later keep the values of the previous row.
        /// </summary>
        private bool Pay_WriteClass( int row)
        {
            //根据名称获取
            int H材料成本项目Col = Gy_BaseFun.Fun_GetCol("材料成本项目", grdmain);
            int H部门Col = Gy_BaseFun.Fun_GetCol("部门", grdmain);
            int H产品Col = Gy_BaseFun.Fun_GetCol("产品", grdmain);
            int H工序Col = Gy_BaseFun.Fun_GetCol("工序", grdmain);

            string S材料成本项目 = ClsPub.isStrNull(grdmain.Rows[row].Cells[H材料成本项目Col].Value);
            string S部门 = ClsPub.isStrNull(grdmain.Rows[row].Cells[H部门Col].Value);
            string S产品 = ClsPub.isStrNull(grdmain.Rows[row].Cells[H产品Col].Value);
            string S工序 = ClsPub.isStrNull(grdmain.Rows[row].Cells[H工序Col].Value);
            
            // Year and period come from the combo boxes, not from the row. For rows that
            // WriteClass passes in, the two are equal.
            BillNew.omodel.HYear = ClsPub.isLong(cmbHYear.Text);
            BillNew.omodel.HPeriod = ClsPub.isLong(cmbHPeriod.Text);
            // A fixed bill type, today's date and a fixed remark go on every record, whatever the
            // file holds.
            BillNew.omodel.HBillType = "1813";
            BillNew.omodel.HDate = System.DateTime.Today;     
            BillNew.omodel.HRemark = "系统导入";

            if (oDept.GetInfoByName(S部门) == true)
            {
                BillNew.omodel.HDeptID = oDept.omodel.HItemID;
            }
            else
            {
                BillNew.omodel.HDeptID = 0;
                return false ;
            }
            if (oMat.GetInfoByName(S产品) == true)
            {
                BillNew.omodel.HMaterID = oMat.omodel.HItemID;
            }
            else
            {
                BillNew.omodel.HMaterID = 0;
                return false ;
            }
            if (oPro.GetInfoByName(S工序) == true)
            {
                BillNew.omodel.HProcID = oPro.omodel.HItemID;
            }
            else
            {
                BillNew.omodel.HProcID = 0;
                return false ;
            }
             
             



            // Each amount is read from a column found by its header, so the file's header row must
            // use these exact names.
            BillNew.omodel.HQty = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("数量", grdmain)].Value);
            BillNew.omodel.HPrice = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("单价", grdmain)].Value);
            BillNew.omodel.HPrice_New = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("最新单价", grdmain)].Value);
            BillNew.omodel.HPrice_H = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("最高单价", grdmain)].Value);
            BillNew.omodel.HPrice_L = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("最低单价", grdmain)].Value);
            BillNew.omodel.HMoney = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("金额", grdmain)].Value);
            BillNew.omodel.HSumMoney = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("总费用", grdmain)].Value);
            BillNew.omodel.HRate = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("比例", grdmain)].Value);
            BillNew.omodel.HFixPrice = ClsPub.isDoule(grdmain.Rows[row].Cells[Gy_BaseFun.Fun_GetCol("定额", grdmain)].Value);
            return true;
        }
        
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CB_PayMoneyCost_Load(object sender, EventArgs e)
        {
            initHeadCaption();
            
        }
        /// <summary>
        /// On failure a message is shown and the grid keeps its earlier data. The connection is
        /// closed in either case.
        /// </summary>
        private void OpenExcelData(string sPath)
        {

            // Only the sheet named Sheet1 of a workbook is read. IMEX=1 makes Jet read mixed-type
            // columns as text.
            string SheetName = "Sheet1$";
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";Extended Properties='Excel 8.0;IMEX=1'";
            // csv由Jet的文本驱动读取: 数据源为文件所在的文件夹, 表名为文件名
            if (Path.GetExtension(sPath).ToLower() == ".csv")
            {
                // For a file dir\pay.csv, the source is dir and the query reads table [pay.csv].
                SheetName = Path.GetFileName(sPath);
                strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(sPath) + ";Extended Properties='text;HDR=Yes;FMT=Delimited'";
            }

            DataSet ds = new DataSet();
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strCon);

            try
            {
                conn.Open();
                System.Data.OleDb.OleDbDataAdapter myAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from [" + SheetName + "]", conn);
                myAdapter.Fill(ds);
                // Only the first table of the filled set is bound. Binding it replaces the columns
                // and rows the grid showed before.
                this.grdmain.DataSource = ds.Tables[0];

            }
            catch (Exception ee)
            {
                MessageBox.Show("引入EXCEL数据失败！请与管理员联系！" + ee.Message);
            }
            finally
            {
                conn.Close();
            }


        }        
        /// <summary>
        /// Holds the chosen path, or an empty string after a cancel. The path text box is not
        /// updated here.
        /// </summary>
        public string ExcelPath;
        private void cmdOpenExcel_Click(object sender, EventArgs e)
        {
            OpenExcelFile.Title = "Open Excel File  ";
            OpenExcelFile.FileName = "";
            OpenExcelFile.Filter = "Microsoft Office Excel Files(*.xls)|*.xls|(*.csv)|*.csv";
            // The dialog result is not checked. FileName was cleared before the dialog opened, so
            // a cancel leaves it empty and takes the else branch.
            OpenExcelFile.ShowDialog();

            if (OpenExcelFile.FileName != "")
            {
                ExcelPath = OpenExcelFile.FileName;
                this.OpenExcelData(ExcelPath);                
            }
            else
            {
                ExcelPath = "";
                
            }        
        }        

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog OpenExcelFile;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.DataGridView grdmain;
        private System.Windows.Forms.Button cmdOpenExcel;
        private System.Windows.Forms.TextBox txtHPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbHDataInTmp;
        private System.Windows.Forms.ComboBox cmbHPeriod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbHYear;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. The default-width and save-width buttons get no Click
        /// handler here. The year list runs from 2011 to 2016 and the period list from 1 to 12. The
        /// grid is read-only and can't add rows, so loops to Rows.Count - 1 see only data rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CB_PayMoneyCost));
            this.OpenExcelFile = new System.Windows.Forms.OpenFileDialog();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.cmbHDataInTmp = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdOpenExcel = new System.Windows.Forms.Button();
            this.txtHPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdmain = new System.Windows.Forms.DataGridView();
            this.cmbHPeriod = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdmain)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenExcelFile
            // 
            this.OpenExcelFile.FileName = "openFileDialog1";
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1095, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "导入";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 44);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 44);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.cmbHPeriod);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.cmbHYear);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.cmbHDataInTmp);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.cmdOpenExcel);
            this.pPic.Controls.Add(this.txtHPath);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1095, 56);
            this.pPic.TabIndex = 18;
            // 
            // cmbHDataInTmp
            // 
            this.cmbHDataInTmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHDataInTmp.FormattingEnabled = true;
            this.cmbHDataInTmp.Items.AddRange(new object[] {
            "工资成本导入"});
            this.cmbHDataInTmp.Location = new System.Drawing.Point(855, 14);
            this.cmbHDataInTmp.Name = "cmbHDataInTmp";
            this.cmbHDataInTmp.Size = new System.Drawing.Size(145, 20);
            this.cmbHDataInTmp.TabIndex = 97;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(784, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "导入模板：";
            // 
            // cmdOpenExcel
            // 
            this.cmdOpenExcel.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpenExcel.Image")));
            this.cmdOpenExcel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdOpenExcel.Location = new System.Drawing.Point(753, 11);
            this.cmdOpenExcel.Name = "cmdOpenExcel";
            this.cmdOpenExcel.Size = new System.Drawing.Size(22, 22);
            this.cmdOpenExcel.TabIndex = 34;
            this.cmdOpenExcel.UseVisualStyleBackColor = true;
            this.cmdOpenExcel.Click += new System.EventHandler(this.cmdOpenExcel_Click);
            // 
            // txtHPath
            // 
            this.txtHPath.Location = new System.Drawing.Point(516, 11);
            this.txtHPath.Name = "txtHPath";
            this.txtHPath.Size = new System.Drawing.Size(235, 21);
            this.txtHPath.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(439, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "Excel路径：";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(129, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "工资成本导入";
            // 
            // grdmain
            // 
            this.grdmain.AllowUserToAddRows = false;
            this.grdmain.AllowUserToDeleteRows = false;
            this.grdmain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdmain.Location = new System.Drawing.Point(0, 103);
            this.grdmain.Name = "grdmain";
            this.grdmain.ReadOnly = true;
            this.grdmain.RowTemplate.Height = 23;
            this.grdmain.Size = new System.Drawing.Size(1095, 528);
            this.grdmain.TabIndex = 19;
            // 
            // cmbHPeriod
            // 
            this.cmbHPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHPeriod.FormattingEnabled = true;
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
            this.cmbHPeriod.Location = new System.Drawing.Point(378, 14);
            this.cmbHPeriod.Name = "cmbHPeriod";
            this.cmbHPeriod.Size = new System.Drawing.Size(45, 20);
            this.cmbHPeriod.TabIndex = 119;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 118;
            this.label2.Text = "会计期间：";
            // 
            // cmbHYear
            // 
            this.cmbHYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHYear.FormattingEnabled = true;
            this.cmbHYear.Items.AddRange(new object[] {
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016"});
            this.cmbHYear.Location = new System.Drawing.Point(234, 13);
            this.cmbHYear.Name = "cmbHYear";
            this.cmbHYear.Size = new System.Drawing.Size(60, 20);
            this.cmbHYear.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(175, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 116;
            this.label1.Text = "会计年：";
            // 
            // CB_PayMoneyCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1095, 631);
            this.Controls.Add(this.grdmain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "CB_PayMoneyCost";
            this.Text = "工资成本导入";
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdmain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
