/*
 * Shows a cost breakdown for one material and period, queried from the stored procedure
 * h_p_CB_BOMCost. The caller sets HMaterID, HYear and HPeriod before the form is shown. Load sets
 * the caption and links oSumGrid to grdMain and grdSum. timer2 starts enabled and hands off to
 * timer1, whose tick runs Display: it binds the procedure's result to grdMain, fills the sum row
 * in grdSum and a five-row cost summary in grdItem. Double-clicking a material code cell opens a
 * new instance of this form for that material's BOM. Print and preview feed grdMain rows into a
 * report template named after the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;
using DBUtility;

namespace CostM
{
    public partial class CB_BOMCostEntry : Form
    {
	 	public CB_BOMCostEntry()
		{
			InitializeComponent();
		}

        public string ModName = "";
        public string ModCaption = "BOM成本分析";
        /// <summary>
        /// HYear, HPeriod and HMaterID become the procedure arguments in Display, so they must be
        /// set before timer1 first fires; unset, they stay 0.
        /// </summary>
        public int HYear;
        public int HPeriod;
        public Int64 HMaterID;
        /// <summary>
        /// Null until the first print or preview; each Sub_SetReport call replaces it.
        /// </summary>
        private grproLib.GridppReport Report;

        /// <summary>
        /// Total depends on the ogrdMain and oGridsum links assigned in CB_BOMCostEntry_Load.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        //初始化表格
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        #region 
        /// <summary>
        /// 获取带文本框的列序号
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion

        //退出键
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //查询键
        private void cx_Click(object sender, EventArgs e)
        {

            // Querying is routed through timer1 so that it runs on the next tick, after this click
            // handler returns.
            timer1.Enabled = true;
        }

        #region 
        /// <summary>
        /// 设置报表内容
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            this.lblCaption.Text = this.Text;

            initGrid();
            initHeadCaption();
        }
        #endregion

        //初始化
        private void CB_BOMCostEntry_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }
        /// <summary>
        /// 自动查询
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each enable a single query; left on, Display would
            // rerun every interval.
            this.timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                Xt_Wait oWait = new Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }

        //回车查询
        private void CB_BOMCostEntry_KeyUp(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, the form sees Enter whichever control has focus.
            if (e.KeyCode == Keys.Enter)
            {
                timer1.Enabled = true;
            }
        }

        //恢复列默认值
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            this.Report.Print(true);
        }

        //预览
        private void view_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            this.Report.PrintPreview(true);
        }      
        
        #region 
        /// <summary>
        /// 初始化表头标题
        /// </summary>
        private void initHeadCaption()
        {
        }
        #endregion
        
        #region 
        /// <summary>
        /// 检查是否可以查询
        /// </summary>
        private bool Fun_AllowQuery()
        {
            return true;    //不检查
        }
        #endregion 

        #region 
        /// <summary>
        /// 查询数据
        /// </summary>
        private void Display()
        {

            ClsCN oDB = new ClsCN();
            DataSet rsTemp;
            string StrSql = "";

            // Each value is prefixed with a comma. For example, HMaterID 1001, HYear 7 and HPeriod
            // 3 give ",1001,7,3", and the Substring below strips the leading comma to leave
            // "1001,7,3".
            StrSql = StrSql + "," + this.HMaterID.ToString();
            StrSql = StrSql + "," + this.HYear;
            StrSql = StrSql + "," + this.HPeriod;

            // The string always starts with a comma at this point, so this branch always runs.
            if (StrSql.Trim().Length > 0)
            {
                StrSql = StrSql.Substring(1, StrSql.Length - 1);
            }
            rsTemp = oDB.RunProcReturn("exec h_p_CB_BOMCost " + StrSql, "Gy_Czygl");
            if (rsTemp == null)
            {
                // ClsPub.sExeReturnInfo is appended to the message, and the grids keep their
                // previous contents.
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            grdMain.DataSource = rsTemp.Tables[0].DefaultView;

            string sNeedCol;
            // The comma-separated column list is split and passed to oSumGrid, which uses it to
            // choose the columns summed into grdSum.
            sNeedCol = Gy_BaseFun.GetTotalCols(rsTemp);
            string[] sAryCol = sNeedCol.Split(',');
            oSumGrid.BuildTotalCols(sAryCol);
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            // Total and Sum both read grdMain, so they run only after the new DataSource and
            // column layout are applied.
            Total();
            Sum();
        }

        private void Sum() {
            // Sets a fixed 2-column, 5-row layout. The result set must contain the four cost
            // columns named below. For example, two rows with 材料成本 10 and 5 give 15 in row 0; row
            // 4 holds the sum of all four totals.
            grdItem.ColumnCount = 2;
            grdItem.RowCount = 5;

            double 材料成本 = 0;
            double 费用成本 = 0;
            double 工资成本 = 0;
            double 委外成本 = 0;

            for (int i = 0; i < grdMain.Rows.Count; i++) {
                材料成本 = 材料成本 + ClsPub.isDoule(grdMain.Rows[i].Cells["材料成本"].Value);
                费用成本 = 费用成本 + ClsPub.isDoule(grdMain.Rows[i].Cells["费用成本"].Value);
                工资成本 = 工资成本 + ClsPub.isDoule(grdMain.Rows[i].Cells["工资成本"].Value);
                委外成本 = 委外成本 + ClsPub.isDoule(grdMain.Rows[i].Cells["委外成本"].Value);
            }

            grdItem.Rows[0].Cells[0].Value = "材料成本";
            grdItem.Rows[0].Cells[1].Value = 材料成本;

            grdItem.Rows[1].Cells[0].Value = "费用成本";
            grdItem.Rows[1].Cells[1].Value = 费用成本;

            grdItem.Rows[2].Cells[0].Value = "工资成本";
            grdItem.Rows[2].Cells[1].Value = 工资成本;

            grdItem.Rows[3].Cells[0].Value = "委外成本";
            grdItem.Rows[3].Cells[1].Value = 委外成本;

            grdItem.Rows[4].Cells[0].Value = "合计";
            grdItem.Rows[4].Cells[1].Value = 材料成本+费用成本+工资成本+委外成本;

            
        }
        #endregion

        #region 
        private void ReportBeforePostRecord()
        {
        }
        #endregion 

        #region 
        /// <summary>
        /// 创建报表, 装入本窗体的模板(reports目录), 挂上报表事件
        /// </summary>
        private void Sub_SetReport()
        {
            // A fresh report is built each time and loads reports/<form Name>.txt under the
            // application base directory. Its handlers are attached to that new instance only.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports", this.Name + ".txt"));
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain rows into the report when it asks for records.
            BLL.Utility.FillRecordToReport(Report, grdMain, null, 0);
        }
        #endregion 


        private void yc_Click(object sender, EventArgs e)
        {
        }


        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is enabled by the designer. Its first tick turns itself off and enables
            // timer1, so the form queries once automatically after opening.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
        }

        private void Total()
        {

            // Skips summing when no query has bound data yet or the result is empty.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();  //先求和
                oSumGrid.Total();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Recomputes the sum row whenever the user releases a mouse button over a cell.
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Recomputes the sum row after a column resize.
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of grdMain.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {

        }

        private void grdMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column indexes are looked up by name on each double-click, because the column order
            // can change with saved layouts.
            int iColMaterID = Fun_GetCol("hmaterid");
            int iColMaterCode = Fun_GetCol("物料代码");

            int r = e.RowIndex;
            int c = e.ColumnIndex;
            // Only the material code column reacts. r >= 0 excludes the header row.
            if (c == iColMaterCode && r >= 0)
            {
                if (ClsPub.isLong(grdMain.Rows[r].Cells[iColMaterID].Value) != 0)
                {
                    ClsCN pClsCN = new ClsCN();

                    ClsCNK3 oCNK3 = new ClsCNK3();
                    // Looks up the BOM through ClsCNK3. The first row's finterid becomes the child
                    // form's HMaterID, so the child form is keyed by the BOM id rather than the
                    // item id.
                    DataSet dsBom = oCNK3.RunProcReturn("select finterid from ICBOM where fitemid=" + ClsPub.isLong(grdMain.Rows[r].Cells[iColMaterID].Value),"ICBOM");

                    if (dsBom.Tables[0].Rows.Count != 0)
                    {
                        // Takes the HYear and HPeriod of the row with the latest hbegindate among
                        // rows with hendflag = 1. If no such row exists, no form opens.
                        DataSet rsYf = pClsCN.RunProcReturn("select HYear,HPeriod from Xt_AccountPeriod where hendflag=1 order by hbegindate desc", "Xt_AccountPeriod");
                        if (rsYf.Tables[0].Rows.Count > 0)
                        {
                            int iYear = ClsPub.isInt(rsYf.Tables[0].Rows[0]["HYear"]);
                            int iMonth = ClsPub.isInt(rsYf.Tables[0].Rows[0]["HPeriod"]);

                            CB_BOMCostEntry oFrm = new CB_BOMCostEntry();
                            oFrm.HMaterID = ClsPub.isLong(dsBom.Tables[0].Rows[0][0]);
                            oFrm.HYear = iYear;
                            oFrm.HPeriod = iMonth;
                            // Opens modally. The child form runs its own timer2 auto-query, and it
                            // is disposed once closed.
                            oFrm.ShowDialog();
                            oFrm.Dispose();
                        }
                    }
                }
            }
        }


    }

}
