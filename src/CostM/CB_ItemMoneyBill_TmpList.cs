/*
 * Lists item money bills in a read-only grid and runs actions on them. Load creates a condition
 * form and wires the sum grid. timer2, enabled in the designer, fires once to show the query
 * dialog, and on OK it starts timer1, whose tick rebuilds the grid layout and calls Display.
 * Display runs the dialog's SQL, binds the result, and then fills the count labels and the bottom
 * sum grid. Refresh, and a changed bill after viewing, also go through timer1, so the reload runs
 * from the message loop after the current handler returns. View, delete, check and un-check read
 * the hmainid column of the current or selected rows and pass it to ClsCB_ItemMoneyBill; the JZ
 * button runs a five-dialog wizard.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using Pub_Class;
using DBUtility;
using SQLHelper;
using BLL;
using grproLib;

namespace CostM
{
    public partial class CB_ItemMoneyBill_TmpList : Form
    {
        /// <summary>
        /// ModName is passed to the template dialog as sBillName in yl_Click; the right names are
        /// passed to ClsPub.Security_Log before delete, check and un-check.
        /// </summary>
        public const string ModName = "1802";
        public const string ModRightName = "CB_ItemMoneyBill";
        public const string ModRightNameEdit = "CB_ItemMoneyBill_Edit";//新增/修改
        public const string ModRightNameCheck = "CB_ItemMoneyBill_Check";//审核
        public const string ModRightNameClose = "CB_ItemMoneyBill_Close";//关闭
        public const string ModRightNameDelete = "CB_ItemMoneyBill_Delete";//删除

        /// <summary>
        /// Display and GraphLine read this dialog's SqlStr, txtFrozenCol and cmbHComplete, so it
        /// must exist before either runs; Load creates one, and each new query disposes it and
        /// builds a fresh one.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Passed both to the condition dialog and as the table name for RunProcReturn.
        /// </summary>
        public string ViewName = "h_v_CB_ItemMoneyBill_TmpList";
        public string ModCaption = "费用明细列表";
        private ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();

        /// <summary>
        /// Load points it at grdMain and grdSum; Display gives it the columns to total, and Total
        /// redraws the sums.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        public CB_ItemMoneyBill oFrm;
        /// <summary>
        /// Built anew for each preview; its FetchRecord handler reads grdMain while the report is
        /// being filled.
        /// </summary>
        private GridppReport Report;

        public CB_ItemMoneyBill_TmpList()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        /// <summary>
        /// 显示单据列表
        /// </summary>
        private void Display()
        {
            ClsCN cnn = new ClsCN();
            DataSet ds;
            string sSQL = "";
            string sFilter = "";
            // Sub_SQLWhere fills sFilter by reference; it is appended after the dialog's SQL and
            // before the ordering.
            Xt_BaseBillFun.Sub_SQLWhere(ref sFilter);

            //过滤条件
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                // An empty SqlStr leaves the grid and labels as they were.
                return;
            }

            // Rows come back sorted by 业户代码 and then by 项目代码.
            sSQL = frmCondition.SqlStr + sFilter + " order by 业户代码,项目代码";
            // On failure ds is null and ClsPub.sExeReturnInfo holds the reason, which is appended
            // to the message.
            ds = cnn.RunProcReturn(sSQL, ViewName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are released before the new view is bound; DisplayGrid below applies
            // the frozen count again.
            Xt_BaseBillFun.CancelFrozenCol(this.grdMain);
            this.grdMain.DataSource = ds.Tables[0].DefaultView;

            //合计
            string scol = "";
            // GetTotalCols returns a comma-separated string, which is split into the columns the
            // sum grid totals.
            scol = Gy_BaseFun.GetTotalCols(ds);
            oSumGrid.BuildTotalCols(scol.Split(','));

            //定格&折断
            int i定格;
            string s查询;

            // Frozen-column text such as "2" becomes the count 2; the cmbHComplete text is passed
            // to DisplayGrid unchanged.
            i定格 = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            s查询 = this.frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, s查询, i定格);

            // Labels and sums are updated only after binding, because both read grdMain.
            GraphLine();
            Total();
        }

        //单据列表
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each request reloads once; sx_Click and the refresh prompt after
            // viewing a bill enable it again.
            this.timer1.Enabled = false;
            this.initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        private void Sub_ShowBill()
        {
            Int64 iHMainID = 0;

            if (this.grdMain.CurrentRow == null)
            {
                return;
            }
            // hmainid is located by column name in the current row; a value that converts to 0
            // ends here without a message.
            iHMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
            {
                return;
            }

            ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
            // ShowBill loads the bill by id; if it returns false, "not found" is shown instead.
            if (oBill.ShowBill(iHMainID, ref ClsPub.sExeReturnInfo) == true)
            {
                oFrm = new CB_ItemMoneyBill();
                // The bill form opens in 检查 status with the loaded bill and blocks until closed;
                // BillChange then decides whether to offer a refresh.
                oFrm.BillStatus = ClsPub.Enum_BillStatus.检查;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange == true)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        this.timer1.Enabled = true;
                    }
                }
                oFrm.Dispose();
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

            oBill = null;
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        private void CB_ItemMoneyBill_TmpList_Load(object sender, EventArgs e)
        {
            // Created here so Display and GraphLine have a dialog to read; timer2 replaces it with
            // the one the user actually fills in.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            // Wiring the sum grid here lets Total work as soon as grdMain has rows.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.lblCaption.Text = ModCaption;
            this.initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // The previous dialog is disposed and replaced, and SetCondition resets its Tag to "",
            // so only a dialog that sets Tag to "OK" triggers a reload.
            frmCondition.Dispose();
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition,string ViewName,string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens the bill form with no bill loaded and disposes it after it closes.
            oFrm = new CB_ItemMoneyBill();
            oFrm.ShowDialog();
            oFrm.Dispose();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            // Both the edit right and the delete right are required; because of the ||, the delete
            // right is not checked when the edit check fails.
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false || ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            Int64 iHMainID = 0;

            if (this.grdMain.CurrentRow == null)
            {
                return;
            }
            iHMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
            {
                return;
            }

            // The bill is loaded from storage, so the checker test below uses stored data, not
            // grid text.
            ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
            if (oBill.ShowBill(iHMainID, ref ClsPub.sExeReturnInfo) == true)
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A non-empty HChecker marks a checked bill; such bills are refused before
                    // DeleteBill is called.
                    if (oBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }

                    //删除单据
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        // DeleteBill receives HInterID from the loaded model; on failure its
                        // reason is in sExeReturnInfo.
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    // Reloads immediately with the current condition, unlike the timer-based
                    // refresh elsewhere.
                    this.Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Because the timer is enabled in the designer, this runs shortly after the form opens
            // and then switches itself off, so the first query dialog appears here.
            timer2.Enabled = false;

            frmCondition.Dispose();
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                // On OK the load is handed to timer1, which also rebuilds the grid layout before
                // Display.
                this.timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Column layout is stored under this form's Name, the same key initGrid and
            // DefaultGridView use.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        

        /// <summary>
        /// 处理线条颜色以及显示查询出单据数
        /// </summary>
        private void GraphLine() {
            // The hmainid and hsubid column indexes are looked up by name and passed to the
            // line-drawing helper.
            int iColMainID = Fun_GetCol("hmainid");
            int iColSubID = Fun_GetCol("hsubid");
            string sComplete = frmCondition.cmbHComplete.Text;
            Int64 iBillCount=0;

            // The helper returns the bill count through iBillCount, while the record count below
            // is the grid's row count, so the two labels can show different numbers.
            Xt_BaseBillFun.GraphLine(this.grdMain, iColMainID, iColSubID, sComplete, ref iBillCount);

            this.lbldj.Text = "查询出 " + iBillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        //单据审核
        private void Sub_CheckBill()
        {
            Int64 iHMainID =0;

            // The same check right guards both checking and un-checking.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            if (grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请至少选择一行！", "提示");
                return;
            }

            // Each selected row gets its own ClsCB_ItemMoneyBill; a row whose hmainid is 0, or a
            // failed CheckBill_Tmp, ends the loop with no success message, and calls already made
            // for earlier rows are not undone here.
            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                iHMainID = ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0)
                {
                    return;
                }

                ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
                if (!oBill.CheckBill_Tmp(iHMainID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
            }
            // Reached only after every selected row passes.
            MessageBox.Show("审核成功！", "提示");

        }


        //单据反审核
        private void Sub_AbandonCheck()
        {
            Int64 iHMainID = 0;

            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            if (grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请至少选择一行！", "提示");
                return;
            }

            // Same loop as Sub_CheckBill, but it calls AbandonCheck_Tmp; an early return leaves
            // earlier rows already processed.
            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                iHMainID = ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0)
                {
                    return;
                }

                ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
                if (!oBill.AbandonCheck_Tmp(iHMainID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
            }

            MessageBox.Show("反审核成功！", "提示");
        }


        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 处理画面上面显示两级标题
        /// </summary>
        private void GraphicsGrid()
        {
            // Called from grdMain_Paint, so the two-level headers are redrawn on every repaint of
            // the grid.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog picks a file for ModName; only an OK result builds and previews
            // the report.
            Gy_OpenTmp dlg = new Gy_OpenTmp();
            dlg.sBillName = ModName;
            dlg.sBillModel = ModCaption;
            dlg.ShowDialog();
            if (dlg.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(dlg.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 创建报表, 装入模板(sOpenTmp: 模板文件), 挂上报表事件
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each preview creates a new report, and the fetch handler is attached only to that
            // instance.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Records come from grdMain through grdPrint, and the HMaterID column index is passed
            // along.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("HMaterID"));
        }


        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// 底部合计
        /// </summary>
        private void Total()
        {
            // Skipped when the grid has no rows or no columns, for example before the first query
            // or when a query returns nothing.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Resizing a column recomputes the sums, and so does releasing the mouse on a cell below,
        /// keeping grdSum in step with grdMain.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain, using the window title as the name.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void JZ_Click(object sender, EventArgs e)
        {
            // The five dialogs make a wizard and stay alive for the whole run, so values entered
            // in them survive moving back and forward; all are disposed when the block ends. In
            // each step HCode 2 moves on, 1 goes back one step, and any other value ends the
            // wizard.
            using (CB_ItemMoneyBillAutoNew1 frmBillAutoNew1 = new CB_ItemMoneyBillAutoNew1())
            using (CB_ItemMoneyBillAutoNew2 frmBillAutoNew2 = new CB_ItemMoneyBillAutoNew2())
            using (CB_ItemMoneyBillAutoNew3 frmBillAutoNew3 = new CB_ItemMoneyBillAutoNew3())
            using (CB_ItemMoneyBillAutoNew4 frmBillAutoNew4 = new CB_ItemMoneyBillAutoNew4())
            using (CB_ItemMoneyBillAutoNew5 frmBillAutoNew5 = new CB_ItemMoneyBillAutoNew5())
            {
                do
                {
                    frmBillAutoNew1.ShowDialog();

                    // Any code other than 2 from step 1 falls through to the outer break and ends
                    // the wizard.
                    if (frmBillAutoNew1.HCode == 2)
                    {
                        do
                        {
                            frmBillAutoNew2.ShowDialog();

                            // Going back ends this loop, and the check after it continues the
                            // outer loop, so step 1 shows again.
                            if (frmBillAutoNew2.HCode == 1)
                            {
                                break;
                            }
                            else if (frmBillAutoNew2.HCode == 2)
                            {
                                do
                                {
                                  
                                    frmBillAutoNew3.ShowDialog();

                                    if (frmBillAutoNew3.HCode == 1)
                                    {
                                        break;
                                    }
                                    else if (frmBillAutoNew3.HCode == 2)
                                    {
                                        do
                                        {
                                            // Step 4's inputs are rebuilt from steps 2 and 3 on
                                            // every pass, including after a return from step 5.
                                            // All departments gives room type 0, a range gives 1
                                            // with both ends, and otherwise it is 2 with one room;
                                            // year and period always come from step 2.
                                            if (frmBillAutoNew2.rbHDeptAll.Checked)
                                            {
                                                frmBillAutoNew4.HRoomType = 0;                                              
                                                frmBillAutoNew4.HYear = ClsPub.isLong(frmBillAutoNew2.cmbYear.Text);
                                                frmBillAutoNew4.HPeriod = ClsPub.isLong(frmBillAutoNew2.cmbPeriod.Text);

                                            }
                                            else if (frmBillAutoNew2.rbHDeptAToB.Checked)
                                            {
                                                frmBillAutoNew4.HRoomType = 1;
                                                frmBillAutoNew4.HBRoomNumber = frmBillAutoNew2.txtHBRoomID.Text;
                                                frmBillAutoNew4.HERoomNumber = frmBillAutoNew2.txtHERoomID.Text;
                                                frmBillAutoNew4.HYear = ClsPub.isLong(frmBillAutoNew2.cmbYear.Text);
                                                frmBillAutoNew4.HPeriod = ClsPub.isLong(frmBillAutoNew2.cmbPeriod.Text);
                                            }
                                            else
                                            {
                                                frmBillAutoNew4.HRoomType = 2;
                                                frmBillAutoNew4.HBRoomNumber = frmBillAutoNew2.txtHRoomID.Text;

                                                frmBillAutoNew4.HYear = ClsPub.isLong(frmBillAutoNew2.cmbYear.Text);
                                                frmBillAutoNew4.HPeriod = ClsPub.isLong(frmBillAutoNew2.cmbPeriod.Text);
                                            }

                                            // HSetType is set only when rbHSetType_FY is checked;
                                            // otherwise it keeps whatever value it already holds.
                                            if (frmBillAutoNew3.rbHSetType_FY.Checked)
                                            {
                                                frmBillAutoNew4.HSetType = 0;
                                            }

                                            frmBillAutoNew4.ShowDialog();

                                            if (frmBillAutoNew4.HCode == 1)
                                            {
                                                break;
                                            }
                                            else if (frmBillAutoNew4.HCode == 2)
                                            {
                                                frmBillAutoNew5.ShowDialog();

                                                // Going back from step 5 repeats this loop, which
                                                // recomputes the inputs and shows step 4 again.
                                                if (frmBillAutoNew5.HCode == 1)
                                                {
                                                    continue;
                                                }
                                            }

                                            // Reached when step 5 ends with a code other than 1,
                                            // or when step 4 returns neither 1 nor 2; both leave
                                            // the step-4 loop.
                                            break;


                                        } while (true);

                                        // Going back from step 4 reopens step 3. Otherwise each
                                        // later break unwinds one loop: for example, codes 2, 2,
                                        // 2, 2 and then 2 from step 5 end the wizard.
                                        if (frmBillAutoNew4.HCode == 1)
                                        {
                                            continue;
                                        }
                                    }
                                    break;

                                } while (true);

                                if (frmBillAutoNew3.HCode == 1)
                                {
                                    continue;
                                }
                            }
                            break; 
                        } while (true);

                        if (frmBillAutoNew2.HCode == 1)
                        {
                            continue;
                        }
                    }
                    break;

                } while (true);
            }
        }

    }
}
