/*
 * Lists wage-cost rows from a database view in a read-only grid, with a totals grid docked below
 * it and bill and record counts in the header. A query-condition dialog supplies the SQL. Display
 * runs it, binds the result, applies the saved grid layout, draws the bill grouping and recomputes
 * the totals. timer1 is enabled at design time, so its first tick performs the initial load, and
 * the refresh button simply re-enables it. Print and preview load a report template and fill it
 * from the grid through two report callbacks: one copies the records, and the other fills the
 * fields of one bill.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Pub_Class;
using DBUtility;
using SQLHelper;
using BLL;


namespace CostM
{
    public partial class CB_PayMoneyCostList : Form
    {
        #region 变量定义
        /// <summary>
        /// Used as the table name of the returned DataSet and passed to the condition dialog. The
        /// else-branch of Display hard-codes the same view name, so the two must change together.
        /// </summary>
        private const string ViewName = "h_v_CB_PayMoneyCostList";
        private const string ModCaption = "工资成本列表";
        /// <summary>
        /// Identifies this list to Gy_OpenTmp, which offers the report templates for the set, print
        /// and preview buttons.
        /// </summary>
        public const string ModName = "1813";
        public const string ModRightName = "CB_ItemMoneyBill";
        public const string ModRightNameEdit = "CB_ItemMoneyBill_Edit";
        public const string ModRightNameCheck = "CB_ItemMoneyBill_Check";
        public const string ModRightNameClose = "CB_ItemMoneyBill_Close";
        public const string ModRightNameDelete = "CB_ItemMoneyBill_Delete";
        public const string ModRightNameMoney = "CB_ItemMoneyBill_Money";
        public const string ModRightNameQty = "CB_ItemMoneyBill_Qty";

        DAL.ClsCB_ItemMoneyBill oBill = new DAL.ClsCB_ItemMoneyBill();
        /// <summary>
        /// Created in Load and replaced by each query. Display and GraphLine read its SqlStr,
        /// txtFrozenCol and cmbHComplete, so it must exist before timer1 first ticks.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// When empty, Display uses the condition dialog's SQL. Otherwise it queries the view
        /// directly with this text appended.
        /// </summary>
        public string sDlgWhere = "";
        public CB_ItemMoneyBill oFrm;
        /// <summary>
        /// 用于打印和预览
        /// </summary>
        public long HMainID;  
        /// <summary>
        /// During preview this holds the bill id of the row being scanned. ReportBeforePostRecord
        /// fills the bill fields only from rows carrying this id.
        /// </summary>
        public long HMainID_New;
        /// <summary>
        /// Rebuilt by Sub_SetReport for every print or preview. Both report callbacks read this
        /// field, so it must be set before Print or PrintPreview runs.
        /// </summary>
        private grproLib.GridppReport Report;
        
        #endregion
        #region 功能函数
        //构造函数
        public CB_PayMoneyCostList()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Linked to grdMain and grdSum in Load. Display hands it the total columns, and Total
        /// recalculates the sum row.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        
        
        private void initGrid()
        {
            // this.Name is the layout key that is also passed to DisplayGrid, SaveGrid and
            // DefaultGridView, so all four calls must use the same name.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        private void Display()
        {
            ClsCN oCN = new ClsCN();
            DataSet oDs;
            string sSQL = "";
            string sFilter = "";

            // Sub_SQLWhere supplies an extra filter through ref, and both query branches append it
            // directly after their base SQL.
            Xt_BaseBillFun.Sub_SQLWhere(ref sFilter);

            if (this.sDlgWhere == "")
            {
                // A condition dialog that has produced no SQL, such as the fresh one created in
                // Load at the first timer tick, leaves the grid untouched.
                if (this.frmCondition.SqlStr.Trim().Length == 0) return;
                sSQL = this.frmCondition.SqlStr + sFilter + " order by 年,月 ";
            }
            else
            {
                // A non-empty sDlgWhere replaces the condition form's SQL. It is appended straight
                // after sFilter, so it must begin with " and ".
                sSQL = "Select * from h_v_CB_PayMoneyCostList Where 1=1 " + sFilter + sDlgWhere + " order by  年,月";
            }

            // On failure the message includes ClsPub.sExeReturnInfo, which RunProcReturn filled,
            // and the grid keeps its previous data.
            oDs = oCN.RunProcReturn(sSQL, ViewName, ref ClsPub.sExeReturnInfo);
            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are released before rebinding. DisplayGrid then freezes the number of
            // columns entered in txtFrozenCol.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);

            grdMain.DataSource = oDs.Tables[0].DefaultView;


            string sTotalCols = "";
            // GetTotalCols returns the summable column names as one comma-separated string, and
            // the split list defines which columns oSumGrid totals.
            sTotalCols = Gy_BaseFun.GetTotalCols(oDs);


            string[] totalCols = sTotalCols.Split(',');

            oSumGrid.BuildTotalCols(totalCols);
            int iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            string sHComplete = this.frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol);

            // Both steps read the freshly bound rows, so they must follow the DataSource
            // assignment and DisplayGrid.
            GraphLine();
            Total();
        }
        #endregion
        #region 界面控制函数

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one load, which is how sx_Click
            // triggers a single refresh.
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        #region 函数
        private void Sub_ShowBill()
        {
        }
        #endregion

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void CB_PayMoneyCostList_Load(object sender, EventArgs e)
        {
            // The dialog is created here only so Display and GraphLine have settings to read
            // before the user runs a query.
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Each query starts from a new dialog, so earlier dialog state does not carry over.
            this.frmCondition.Dispose();
            this.frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // SetCondition resets Tag to "", so Display reruns only when the dialog itself sets
            // Tag to "OK".
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        #region 函数
        private void Sub_DeleteBill()
        {
        }
        #endregion
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphLine()
        {
            // Column indexes are looked up by name, so GraphLine can group rows by bill and line
            // id whatever the column order is.
            int iColCBMainID = Fun_GetCol("hmainid");
            int iColCBSubID = Fun_GetCol("hsubid");

            string sHComplete = this.frmCondition.cmbHComplete.Text;
            Int64 iBillCount = 0;
            // GraphLine returns the number of distinct bills through iBillCount. lbljl counts grid
            // rows, so one bill with three rows shows 1 bill and 3 records.
            Xt_BaseBillFun.GraphLine(grdMain, iColCBMainID, iColCBSubID, sHComplete, ref iBillCount);

            lbldj.Text = "查询出 " + iBillCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";

        }
        #endregion

        private void sh_Click(object sender, EventArgs e)
        {
        }

        private void Sub_CheckBill()
        {
        }

        private void Sub_AbandonCheck()
        {
        }

        private void qsh_Click(object sender, EventArgs e)
        {
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void Total()
        {
            // On an empty grid or one without columns nothing is recalculated.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Total also runs after column resizes and cell mouse-ups, so the sum grid is
            // refreshed after those interactions too.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // The form title doubles as the export name.
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template chooser for this list. The chosen template is not used here.
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            // Printing happens only when the chooser returns OK. Sub_SetReport must run first so
            // that Report is set.
            if (orptTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            if (orptTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);
                // The check compares each row only with the last previewed id. For example, ids
                // 5,5,7,0,7 give two previews (5 and 7), while 5,7,5 give three. At each preview
                // HMainID_New equals the current bill.
                HMainID = 0;
                HMainID_New = 0;
                for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
                {
                    HMainID_New = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value);
                    if (HMainID_New != HMainID && HMainID_New != 0)
                    {
                        HMainID = HMainID_New;
                        Report.PrintPreview(true);
                    }
                }
            }
        }

        private void ReportBeforePostRecord()
        {
            // These columns are looked up by their captions once, before the loop. The HMainID
            // column is looked up again for every row.
            int iColMon = Fun_GetCol("会计月");
            int iColDate = Fun_GetCol("日期");
            int iColUnitID = Fun_GetCol("业户代码");
            int iColUnitName = Fun_GetCol("业户");
            int iColfeeitem = Fun_GetCol("费用项目");
            int iColQty = Fun_GetCol("数量");
            int iColPrice = Fun_GetCol("单价");
            int iColMoney = Fun_GetCol("金额");
            int iColLoss = Fun_GetCol("损耗");
            int iColStart = Fun_GetCol("开始数值");
            int iColEnd = Fun_GetCol("结束数值");
            double SumMoney = 0;

            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                // Only rows of bill HMainID_New are used. The fee item chooses which prefixed
                // group of report fields the row fills, and rows with any other item still set the
                // shared fields below.
                if (ClsPub.isLong(grdMain.Rows[i].Cells [Fun_GetCol ("HMainID")].Value)==HMainID_New )
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColfeeitem].Value) == "冷水")
                    {

                        Report.FieldByName("冷水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColStart].Value);
                        Report.FieldByName("冷水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColEnd].Value);
                        Report.FieldByName("冷水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColQty].Value);
                        Report.FieldByName("冷水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColLoss].Value);
                        Report.FieldByName("冷水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("冷水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        // SumMoney adds up the money of the matching rows across the three items.
                        // For example, 冷水 12.5 plus 热水 30 gives 42.5, written as "42.5" and "肆拾贰元伍角整".
                        SumMoney += ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }

                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColfeeitem].Value) == "热水")
                    {
                        Report.FieldByName("热水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColStart].Value);
                        Report.FieldByName("热水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColEnd].Value);
                        Report.FieldByName("热水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColQty].Value);
                        Report.FieldByName("热水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColLoss].Value);
                        Report.FieldByName("热水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("热水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        SumMoney += ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }

                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColfeeitem].Value) == "空调")
                    {
                        Report.FieldByName("空调开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColStart].Value);
                        Report.FieldByName("空调结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColEnd].Value);
                        Report.FieldByName("空调用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColQty].Value);
                        Report.FieldByName("空调损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColLoss].Value);
                        Report.FieldByName("空调单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("空调金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        SumMoney += ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }

                    // Each matching row overwrites these shared fields, so after the loop they
                    // hold the values of the last matching row.
                    Report.FieldByName("月").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMon].Value);

                    Report.FieldByName("业户编号").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColUnitID].Value);

                    Report.FieldByName("业户").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColUnitName].Value);
                    Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColDate].Value);

                    // Rewritten on every matching row with the running sum, so once the loop ends
                    // they show the bill's full total.
                    Report.FieldByName("大写金额").AsString = ClsPub.Fun_MoneyToUpper(SumMoney);
                    Report.FieldByName("小写金额").AsString = SumMoney.ToString();

                
                }
            }

            
        }

        /// <summary>
        /// 创建报表, 装入模板(sOpenTmp: 模板文件), 挂上报表事件
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report is built per call: the template is loaded first and then the handlers
            // are attached. BeforePostRecord fills the bill fields, and FetchRecord supplies the
            // records.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies the grid data into the report, using the hidden grdPrint grid as a helper.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, grdPrint, 0);
        }

        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        private void hs_Click(object sender, EventArgs e)
        {

        }

    }
}
