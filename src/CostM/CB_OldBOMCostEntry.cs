/*
 * Shows a historical BOM cost breakdown for one material, year and period. Querying is deferred
 * through timer1. Load sets the captions and wires the sum helper to grdMain and grdSum. timer2,
 * enabled at design time, fires once and enables timer1, and timer1's tick runs Display behind a
 * wait window. Display calls a stored procedure, binds the result to grdMain, then fills the
 * footer totals and the five-row cost subtotal grid. Double-clicking a material code opens another
 * copy of this form as a dialog. Print and preview load a report template and feed it the rows of
 * grdMain.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    public partial class CB_OldBOMCostEntry : Form
    {
        /// <summary>
        /// The caller sets HYear, HPeriod and HMaterID before showing the form. Display passes them
        /// to the stored procedure in the order material, year, period; any left unset stay zero.
        /// </summary>
        public int HYear;
        public int HPeriod;
        public long HMaterID;
        #region 属性
        public string ModName = "";
        public string ModCaption = "历史BOM成本分析";
        /// <summary>
        /// Created in InitializeComponent. Its Tick is the only path into Display; the query
        /// button, the Enter key and timer2 only enable it.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Footer-total helper. Its grids are assigned in Load, and its total columns are rebuilt
        /// on every Display.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        #endregion
        public CB_OldBOMCostEntry()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);//初始化表格样式
        }
        /// <summary>
        /// 得到栏目序号
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs on the next tick, after this click returns.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            this.initGrid();
            initHeadCaption();
        }

        /// <summary>
        /// 窗体装载
        /// </summary>
        private void CB_OldBOMCostEntry_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            // This must happen before the first Display, because Total works through these two
            // grids.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }
        /// <summary>
        /// 报表初始化显示
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so that one enable yields exactly one query.
            this.timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                this.initGrid();

                // The wait window is shown, and DoEvents lets it paint before the blocking Display
                // call.
                DBUtility.Xt_Wait f = new DBUtility.Xt_Wait();
                f.Show();
                Application.DoEvents();
                this.Display();                
                Application.DoEvents();

                f.Close();
                f.Dispose();
            }
        }
        /// <summary>
        /// KeyUp
        /// </summary>
        private void CB_OldBOMCostEntry_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter reruns the query. KeyPreview lets the form see it while the grid has focus.
            if (e.KeyCode == Keys.Enter)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 默认栏宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// 保存栏宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            Report.Print(true);
        }
        /// <summary>
        /// 预览
        /// </summary>
        private void view_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            Report.PrintPreview(true);
        }

        /// <summary>
        /// 报表标题
        /// </summary>
        private void initHeadCaption()
        {
        }
        /// <summary>
        /// 检查用户输入
        /// </summary>
        private bool Fun_AllowQuery()
        {
            return true;
        }

        /// <summary>
        /// 报表查询总计
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN CN = new SQLHelper.ClsCN();
            string sParam = "";

            // Each value is given a leading comma, and the Substring strips the first one. For
            // example, material 12, year 7, period 3 gives ",12,7,3" and then "12,7,3". The string
            // always has commas by this point, so the strip always runs.
            sParam = sParam + "," + this.HMaterID;
            sParam = sParam + "," + this.HYear;
            sParam = sParam + "," + this.HPeriod;
       
            if (sParam.Trim().Length > 0)
            {
                sParam = sParam.Substring(1, sParam.Length - 1);
            }
            // If the call returns null, a message is shown and the grids keep their earlier
            // contents.
            DataSet Rs = CN.RunProcReturn("exec h_p_CB_BOMCost " + sParam, "Gy_Czygl");

            //分配数据集给表格
            if (Rs == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = Rs.Tables[0].DefaultView;
            //合计列处理            
            string sTotalCols = "";
            // The totalled column names come back from the dataset as one comma-separated list.
            sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(Rs);//数据集一定要有栏目信息            
            string[] asTotalCol = sTotalCols.Split(',');
            oSumGrid.BuildTotalCols(asTotalCol);
            //表格格式处理            
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);

            // Footer totals come first. Sum then reads the same grdMain rows to build the cost
            // subtotal grid.
            Total();
            Sum();


        }
        /// <summary>
        /// 小计
        /// </summary>
        private void Sum()
        {
            // The grid is resized to 2 columns by 5 rows on every call. Four named columns are
            // summed over all grdMain rows, with each cell converted by isDoule, and the last row
            // holds their total. For example, 材料成本 values of 10 and 5 give 15 in row 0. The query
            // result must contain all four columns.
            grdItem.ColumnCount = 2;
            grdItem.RowCount = 5;
           
            double m_clcb = 0;
            double m_fycb = 0;
            double m_gzcb = 0;
            double m_wwcb = 0;
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                m_clcb += Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells["材料成本"].Value);
                m_fycb += Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells["费用成本"].Value);
                m_gzcb += Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells["工资成本"].Value);
                m_wwcb += Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells["委外成本"].Value);
            }

            grdItem.Rows[0].Cells[0].Value = "材料成本";
            grdItem.Rows[0].Cells[1].Value = m_clcb;

            grdItem.Rows[1].Cells[0].Value = "费用成本";
            grdItem.Rows[1].Cells[1].Value = m_fycb;

            grdItem.Rows[2].Cells[0].Value = "工资成本";
            grdItem.Rows[2].Cells[1].Value = m_gzcb;

            grdItem.Rows[3].Cells[0].Value = "委外成本";
            grdItem.Rows[3].Cells[1].Value = m_wwcb;

            grdItem.Rows[4].Cells[0].Value = "合计";
            grdItem.Rows[4].Cells[1].Value = m_clcb + m_fycb + m_gzcb + m_wwcb;
        }
        private void ReportBeforePostRecord()
        {
        }
        /// <summary>
        /// 创建报表, 装入本窗体的模板(reports目录), 挂上报表事件
        /// </summary>
        private void Sub_SetReport()
        {
            // A new report object is built on each print or preview. The template is reports/<form
            // Name>.txt under the application base directory.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports", this.Name + ".txt"));
            Report.BeforePostRecord += ReportBeforePostRecord;
            // When the report fetches records, it is filled from the rows of grdMain.
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, null, 0);
        }
        private void yc_Click(object sender, EventArgs e)
        {
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs one time only: the query starts automatically after the form opens, and this
            // timer then stays off.
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }
        private void grdMain_DblClick(object sender, EventArgs e)
        {

        }
        private void Total()
        {
            // Totals are skipped when the grid is empty or has no columns yet.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        /// <summary>
        /// Totals are recomputed after clicks and column resizes so the footer grid stays current.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void grdMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column indexes are looked up by header name on each double-click.
            int iColMaterID = Fun_GetCol("hmaterid");
            int iColMaterCode = Fun_GetCol("物料代码");
            int i = e.RowIndex;
            // Reacts only to the material-code column; a row index below zero is the header, so it
            // is ignored.
            if (e.ColumnIndex == iColMaterCode && i >= 0)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[iColMaterID].Value) != 0)
                {
                    SQLHelper.ClsCNK3 CN = new SQLHelper.ClsCNK3();
                    // Looks up finterid in ICBOM for this material through ClsCNK3. If no row
                    // comes back, nothing opens.
                    DataSet Rs = CN.RunProcReturn("select finterid from ICBOM where fitemid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[iColMaterID].Value), "ICBOM");
                    if (Rs.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    // The child form is modal and reuses this year and period. Its HMaterID is set
                    // to the first finterid found, and it can open further levels the same way. It
                    // is disposed once closed.
                    CB_OldBOMCostEntry f = new CB_OldBOMCostEntry();
                    f.HYear = this.HYear;
                    f.HPeriod = this.HPeriod;
                    f.HMaterID = Pub_Class.ClsPub.isLong(Rs.Tables[0].Rows[0][0]);
                    f.ShowDialog();
                    f.Dispose();
                }
            }
        }

     

        
    }
}
