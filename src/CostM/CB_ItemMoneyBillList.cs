/*
 * Lists fee bills from the view h_v_CB_ItemMoneyBillList in grdMain, with a totals row in grdSum,
 * and lets the user open, add, delete, check, uncheck, export, preview and print them. After Load
 * builds the condition form and wires the sum grid, timer2 fires once; it shows the condition
 * dialog unless sDlgWhere is set, then enables timer1. timer1's tick rebuilds the grid layout and
 * calls Display, which builds the SQL, binds the result, then draws row grouping lines and totals.
 * The refresh, bill-edit and query paths reuse this by enabling timer1 or calling Display.
 * Printing creates a report from a chosen template; ReportBeforePostRecord fills header fields
 * from grdMain rows whose main id equals HMainID_New, which the preview loop sets.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using SQLHelper;
using DAL;
using BLL;

namespace CostM
{
    public partial class CB_ItemMoneyBillList : Form
    {
        public CB_ItemMoneyBillList()
        {
            InitializeComponent();
        }

        #region 变量、常量 赋值
        /// <summary>
        /// 默认的查询视图名称
        /// </summary>
        const string ViewName = "h_v_CB_ItemMoneyBillList";
        /// <summary>
        /// 默认的查询窗体名称
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// 模块名称
        /// </summary>
        const string ModCaption = "费用单列表";
        /// <summary>
        /// 单据对象
        /// </summary>
        ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
        /// <summary>
        /// Extra filter for the view query. When non-empty, Display appends it raw after "Where
        /// 1=1" and the permission clause, so it must begin with a connective such as " and ".
        /// timer2 also skips the condition dialog in that case.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// 合计表格对象
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// 单据窗体对象
        /// </summary>
        public CB_ItemMoneyBill oFrm;
        /// <summary>
        /// 报表对象
        /// </summary>
        grproLib.GridppReport Report;
        /// <summary>
        /// Passed as sBillName to the template dialog in the set, print and preview handlers.
        /// </summary>
        public const string ModName = "1802";
        /// <summary>
        /// Permission names for this bill type. In this form only the Delete name gates deletion,
        /// and the Check name gates both checking and unchecking.
        /// </summary>
        public const string ModRightName = "CB_ItemMoneyBill";
        public const string ModRightNameEdit = "CB_ItemMoneyBill_Edit";
        public const string ModRightNameCheck = "CB_ItemMoneyBill_Check";
        public const string ModRightNameClose = "CB_ItemMoneyBill_Close";
        public const string ModRightNameDelete = "CB_ItemMoneyBill_Delete";

        public const string ModRightNameMoney = "CB_ItemMoneyBill_Money";

        public const string ModRightNameQty = "CB_ItemMoneyBill_Qty";

        /// <summary>
        /// State for print preview. yl_Click walks the grid and moves each new main id into
        /// HMainID_New, which ReportBeforePostRecord reads to pick rows. The bill handlers declare
        /// their own local HMainID, so they never touch this field.
        /// </summary>
        public long HMainID = 0;
        public long HMainID_New = 0;
        #endregion
        /// <summary>
        /// Applies the stored column layout for this form's Name to grdMain; timer1 runs it again
        /// before each Display.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);

        }
        /// <summary>
        /// 将数据库单据显示到  grdMain表格  内
        /// </summary>
        private void Display()
        {
            // Builds the query, binds it to grdMain and refreshes the labels and totals. If no
            // dialog filter exists and the condition form has no SQL, it returns and leaves the
            // grid as it was.
            ClsCN oCn = new ClsCN();
            System.Data.DataSet ds;
            string sql = "";
            string gridSql = "";
            //获得权限结构SQL
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref gridSql);
            // With no external filter, the condition form's own SQL is used; otherwise the view is
            // queried directly with sDlgWhere.
            if (sDlgWhere == "")
            {
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                // Sorting by bill number and then hsubid keeps the lines of each bill next to each
                // other, in line order. GraphLine and the preview loop rely on that grouping.
                sql = frmCondition.SqlStr + gridSql + " order by 单据号 desc,hsubid ";
            }
            else
            {
                sql = "Select * from " + ViewName + " Where 1=1 " + gridSql + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // A null DataSet is treated as a failed query: the message includes the error text and
            // the grid keeps its old data.
            ds = oCn.RunProcReturn(sql, ViewName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before the new DataSource is set; DisplayGrid applies the
            // frozen count from the dialog again afterwards.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = ds.Tables[0].DefaultView;
            //------------- 表格数据统计

            string strDisplayTotal = "";
            // Gets a comma-separated list of the columns to total, splits it and hands it to the
            // sum grid, so grdSum's columns follow each result set.
            strDisplayTotal = DBUtility.Gy_BaseFun.GetTotalCols(ds);
            string[] cols = strDisplayTotal.Split(',');
            oSumGrid.BuildTotalCols(cols);

            int iFrozenCol = 0;
            // The frozen-column count is typed text on the condition form; it goes through
            // ClsPub.isInt and is passed to DisplayGrid.
            iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            string sHComplete = frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol);

            // GraphLine runs after DisplayGrid so column indexes resolve against the final layout.
            // Total then fills grdSum.
            GraphLine();
            Total();
        }
        /// <summary>
        /// timer1 is used as a one-shot. It turns itself off first, so each Enabled = true gives
        /// exactly one reload from the message loop, after any dialog that enabled it has closed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }
        private void CB_ItemMoneyBillList_Load(object sender, EventArgs e)
        {
            // The condition form is created here so later paths can dispose it and create a new
            // one. No query runs at load time; timer2 starts that.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            initGrid();

        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Reloads through timer1 with the current condition form or sDlgWhere; no dialog is shown.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Each query opens a new condition dialog. SetCondition clears Tag, so closing without
        /// confirming leaves Tag not equal to "OK" and the grid stays unchanged.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition.Dispose();
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();

            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }

        }
        /// <summary>
        /// Prepares a condition dialog. Clearing Tag is what lets callers tell a confirmed query
        /// from a cancelled one.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        /// <summary>
        /// 查看单据
        /// </summary>
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        /// <summary>
        /// Opens the bill in the current row in the bill form, in Old status. The id comes from the
        /// hmainid cell, and a value that isLong turns into 0 exits silently. If the form reports
        /// BillChange, the user is asked whether to reload, and the reload is deferred through
        /// timer1.
        /// </summary>
        private void Sub_ShowBill()
        {
            ClsCB_ItemMoneyBill oBill;
            long HMainID = 0;
            if (grdMain.CurrentRow == null) { return; }
            HMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0) { return; }
            oBill = new ClsCB_ItemMoneyBill();

            if (oBill.ShowBill(HMainID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new CB_ItemMoneyBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Old;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        timer1.Enabled = true;
                    }
                }
                oFrm.Dispose();
            }
            else//没有找到单据
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill = null;
        }
        /// <summary>
        /// Resolves a column name to its index in grdMain through the shared helper; every cell
        /// read in this form goes through it.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // Opens an empty bill form. The list is not reloaded afterwards, so a new bill shows
            // up only after a refresh.
            oFrm = new CB_ItemMoneyBill();
            oFrm.ShowDialog();
            oFrm.Dispose();
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// Deletion runs in this order: permission check, current row, load the bill, refuse when
        /// HBillStatus is above 1, refuse when HChecker is non-empty, confirm, then delete by
        /// HInterID. After a successful delete, Display reloads straight away instead of going
        /// through timer1.
        /// </summary>
        private void Sub_DeleteBill()
        {
            ClsCB_ItemMoneyBill oBill;
            long HMainID = 0;
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null) { return; }
            HMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0) { return; } oBill = new ClsCB_ItemMoneyBill();
            if (oBill.ShowBill(HMainID, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (!(oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo)))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    Display();
                }
            }
            else//没有找到单据
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }
        /// <summary>
        /// Runs once after the form opens, because it disables itself on the first tick. Without
        /// sDlgWhere it asks for conditions and loads only on "OK"; with sDlgWhere it loads at once
        /// through timer1.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                frmCondition.Dispose();
                frmCondition = new DBUtility.frmBillQueryCondition_New();
                SetCondition(frmCondition, ViewName, this.Name);
                frmCondition.ShowDialog();
                if (frmCondition.Tag.ToString() == "OK")
                {
                    timer1.Enabled = true;
                }
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 保存列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's current column widths under this form's Name; initGrid reads the
            // layout back on the next load.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout for this form's Name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        /// <summary>
        /// 刷新隔行表格线条设置
        /// </summary>
        private void GraphLine()
        {
            // Draws the lines that separate bills, using the hmainid and hsubid columns and the
            // completion choice. It also counts distinct bills into iBillCount for the label,
            // while lbljl shows the raw row count. For example, two bills with three lines each
            // show 2 bills and 6 records.
            int iColMainID = 0;
            int iColSubID = 0;
            string sHComplete = frmCondition.cmbHComplete.Text;
            long iBillCount = 0;
            iColMainID = Fun_GetCol("hmainid");
            iColSubID = Fun_GetCol("hsubid");
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iColMainID, iColSubID, sHComplete, ref iBillCount);
            lbldj.Text = "查询出 " + iBillCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// 审核当前单据
        /// </summary>
        private void Sub_CheckBill()
        {
            ClsCB_ItemMoneyBill oBill;
            long HMainID = 0;

            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null) { return; }
            HMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0) { return; } oBill = new ClsCB_ItemMoneyBill();
            if (oBill.ShowBill(HMainID, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }

                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }

            }
            else//没有找到单据
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (!oBill.CheckBill(HMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                MessageBox.Show("审核成功!", "提示");
            }
        }

        /// <summary>
        /// 反审核当前单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            ClsCB_ItemMoneyBill oBill;
            long HMainID = 0;

            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null) { return; }
            HMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0) { return; } oBill = new ClsCB_ItemMoneyBill();
            if (oBill.ShowBill(HMainID, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }

                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }

            }
            else//没有找到单据
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (!oBill.AbandonCheck(HMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                MessageBox.Show("反审核成功!", "提示");
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 刷新隔行表格线条设置
        /// </summary>
        private void GraphicsGrid()
        {
            // Called from every Paint of grdMain, so the grid lines are redrawn after scrolling
            // and resizing.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        //'刷新行间线条
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// The sum grid is updated only when grdMain has both rows and columns; otherwise grdSum
        /// keeps its previous contents.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 & grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Recomputes totals after a column resize so grdSum stays in step with grdMain's columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Recomputes totals after any mouse-up on a cell.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports the rows and columns shown in grdMain, using the window title as the name.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        /// <summary>
        /// Opens the template dialog for this module only so templates can be managed; its result
        /// is not used here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();

        }


        /// <summary>
        /// Prints once with the chosen template, showing the print dialog. HMainID_New is not set
        /// here, so header fields come from whatever value it last held.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            if (orptTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        //----------------------------------------打印预览
        private void yl_Click(object sender, EventArgs e)
        {
            // Previews one report per bill. The loop walks the grid and starts a preview each time
            // the main id changes to a new non-zero value. For example, ids 5,5,7 give two
            // previews, first with HMainID_New = 5 and then 7. Because of the sort in Display,
            // each bill's rows are next to each other.
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            if (orptTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);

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
        ////------------------------------报表设置数据
        private void ReportBeforePostRecord()
        {
            // Fills the report's header fields for the bill in HMainID_New. Rows for 冷水, 热水 and 空调
            // set that item's readings, usage, loss, price and amount, and add the amount to dJe.
            // Rows for other items still overwrite the month, owner and date fields. dJe starts at
            // 0 on each call; for example, amounts 30 and 20 give 小写金额 "50" and 大写金额 from
            // Fun_MoneyToUpper(50).
            int Col帐期 = Fun_GetCol("会计月");
            int Col日期 = Fun_GetCol("日期");
            int Col业户代码 = Fun_GetCol("业户代码");
            int Col业户 = Fun_GetCol("业户");
            int Col费用项目 = Fun_GetCol("费用项目");
            int Col数量 = Fun_GetCol("数量");
            int Col单价 = Fun_GetCol("单价");
            int Col金额 = Fun_GetCol("金额");
            int Col损耗 = Fun_GetCol("损耗");
            int Col开始数值 = Fun_GetCol("开始数值");
            int Col结束数值 = Fun_GetCol("结束数值");
            double dJe = 0;
            //-------------------------数据集引导-------------------------
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value) == HMainID_New)
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[Col费用项目].Value) == "冷水")
                    {
                        Report.FieldByName("冷水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col开始数值].Value);
                        Report.FieldByName("冷水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col结束数值].Value);
                        Report.FieldByName("冷水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col数量].Value);
                        Report.FieldByName("冷水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col损耗].Value);
                        Report.FieldByName("冷水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col单价].Value);
                        Report.FieldByName("冷水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col金额].Value);
                        dJe = dJe + ClsPub.isDoule(grdMain.Rows[i].Cells[Col金额].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[Col费用项目].Value) == "热水")
                    {
                        Report.FieldByName("热水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col开始数值].Value);
                        Report.FieldByName("热水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col结束数值].Value);
                        Report.FieldByName("热水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col数量].Value);
                        Report.FieldByName("热水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col损耗].Value);
                        Report.FieldByName("热水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col单价].Value);
                        Report.FieldByName("热水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col金额].Value);
                        dJe = dJe + ClsPub.isDoule(grdMain.Rows[i].Cells[Col金额].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[Col费用项目].Value) == "空调")
                    {
                        Report.FieldByName("空调开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col开始数值].Value);
                        Report.FieldByName("空调结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col结束数值].Value);
                        Report.FieldByName("空调用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col数量].Value);
                        Report.FieldByName("空调损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col损耗].Value);
                        Report.FieldByName("空调单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col单价].Value);
                        Report.FieldByName("空调金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col金额].Value);
                        dJe = dJe + ClsPub.isDoule(grdMain.Rows[i].Cells[Col金额].Value);
                    }
                   
                
                    Report.FieldByName("月").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col帐期].Value);
                    Report.FieldByName("业户编号").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col业户代码].Value);
                    Report.FieldByName("业户").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col业户].Value);
                    Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[Col日期].Value);

                    Report.FieldByName("大写金额").AsString = ClsPub.Fun_MoneyToUpper(dJe);
                    Report.FieldByName("小写金额").AsString = dJe.ToString();
                }
            }
        }
        /// <summary>
        /// 创建报表, 装入模板(sOpenTmp: 模板文件), 挂上报表事件
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report object, so handlers from an earlier report are not
            // attached to this one. BeforePostRecord fills the header fields and FetchRecord
            // supplies the detail rows.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Copies grdMain's rows into the report's detail records, with the hidden grdPrint passed
        /// to the helper.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            //'-----------------------把表格数据添加到明细中---------
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }

        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {

        }


    }
}
