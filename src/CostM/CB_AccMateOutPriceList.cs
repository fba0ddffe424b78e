/*
 * Shows the rows of a database view in the read-only grid grdMain, with column totals in grdSum,
 * and drives printing and a multi-step dialog sequence from its toolbar. Load creates the
 * query-condition dialog and prepares the grid. The enabled timer1 then fires, disables itself and
 * runs Display; the refresh button only re-enables timer1 to repeat that. Display builds SQL from
 * either sDlgWhere or the condition dialog plus a shared filter, binds the result, restyles rows
 * through GraphLine and recomputes totals. Print and preview load a report template in
 * Sub_SetReport, whose BeforePostRecord handler copies the rows of bill HMainID_New into named
 * report fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BLL;
using Pub_Class;

namespace CostM
{
    public partial class CB_AccMateOutPriceList : Form
    {
        DAL.ClsCB_ItemMoneyBill oBill = new DAL.ClsCB_ItemMoneyBill();
        /// <summary>
        /// When non-empty, Display queries the view directly with this text appended after the
        /// shared filter and ignores the condition dialog's SqlStr, so it has to be a fragment that
        /// continues the WHERE clause.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Load binds this helper to grdMain and grdSum; Total only calls it when grdMain has both
        /// rows and columns.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// Used as the source of the direct query, as the view given to the condition dialog, and
        /// as the table name passed to RunProcReturn.
        /// </summary>
        private const string ViewName = "h_v_CB_AccMateOutPriceList";
        private const string ModCaption = "材料成本列表";
        /// <summary>
        /// Passed as the bill name to the report template dialog by the set, print and preview
        /// buttons.
        /// </summary>
        public const string ModName = "1812";
        public const string ModRightName = "CB_ItemMoneyBill";
        public const string ModRightNameEdit = "CB_ItemMoneyBill_Edit";
        public const string ModRightNameCheck = "CB_ItemMoneyBill_Check";
        public const string ModRightNameClose = "CB_ItemMoneyBill_Close";
        public const string ModRightNameDelete = "CB_ItemMoneyBill_Delete";
        public const string ModRightNameMoney = "CB_ItemMoneyBill_Money";
        public const string ModRightNameQty = "CB_ItemMoneyBill_Qty";
        public CB_AccMateOutPriceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares grdMain under this form's Name; runs on load and again at every timer1 tick
        /// before Display.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, Name);
        }

        /// <summary>
        /// Returns without touching the grid when sDlgWhere is empty and the condition dialog has
        /// no SQL.
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            DataSet odata;
            string sql = "";
            //过滤
            string sFilter = "";
            // sFilter is filled through ref and placed directly after the WHERE part of either
            // query form.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sFilter);

            if (sDlgWhere == "")
            {
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                // Both branches order by 年 then 月, so rows arrive sorted by period.
                sql = frmCondition.SqlStr + sFilter +" order by 年,月 ";
            }
            else
            {
                // Where 1=1 lets sFilter and sDlgWhere each append conditions without a special
                // case for the first one.
                sql = "Select * from " + ViewName + " Where 1=1 " + sFilter + sDlgWhere+ " order by  年,月";
            }
            // On a null DataSet the grid keeps its previous contents, and the message appends
            // whatever RunProcReturn left in sExeReturnInfo.
            odata = ocn.RunProcReturn(sql, ViewName, ref  ClsPub.sExeReturnInfo);
            if (odata == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Called before rebinding; DisplayGrid later receives the frozen-column count read
            // from the condition dialog.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);

            grdMain.DataSource = odata.Tables[0].DefaultView;

            //统计列        
            string st = "";
            // The comma-separated string is split into the column list handed to BuildTotalCols
            // for the totals grid.
            st = DBUtility.Gy_BaseFun.GetTotalCols(odata);
            string[] sCols = st.Split(',');
            oSumGrid.BuildTotalCols(sCols);

            //冻结列
            int iFrozenCol = 0;
            // The frozen-column count and completion setting are read from frmCondition even when
            // sDlgWhere drove the query.
            iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sHComplete;
            sHComplete = frmCondition.cmbHComplete.Text;

            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, Name, sHComplete, iFrozenCol);
            //图形化,主单据表体的每条记录统一风格
            GraphLine();
            // Order matters: GraphLine counts bills on the freshly bound rows, and Total runs last
            // so the sums cover the new data.
            Total();
        }

        /// <summary>
        /// timer1 is enabled in the designer, so this runs soon after the form appears; it disables
        /// itself first so the load runs once per enabling rather than every interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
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
            // Refresh is deferred to timer1, which reruns initGrid and Display on its next tick.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
        }
        /// <summary>
        /// 得到列位置
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // GraphLine, preview and report filling all find columns by name through this, so they
            // depend on the view's column names.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void CB_AccMateOutPriceList_Load(object sender, EventArgs e)
        {
            // frmCondition has to exist before timer1's first tick, because Display reads its
            // SqlStr, frozen-column box and completion combo.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            Text = ModCaption;
            lblCaption.Text = ModCaption;
            // oSumGrid needs both grids set before Total is ever called.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        //开单据窗口
        public CB_ItemMoneyBill oFrm;

        public DBUtility.frmBillQueryCondition_New frmCondition;
        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog replaces the old one on each query; SetCondition clears its Tag so
            // only an OK from this showing triggers Display.
            frmCondition.Dispose();
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        /// <summary>
        /// The parameters shadow the fields of the same names, so only the dialog passed in is
        /// configured.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            //标志为重新查询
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
        private void Sub_DeleteBill()
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's layout under this form's Name, the same key used by initGrid and
            // DisplayGrid.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        private void GraphLine()
        {
            // The hmainid and hsubid positions are passed to GraphLine, which returns the bill
            // count in lRowCount; that count is shown beside the plain row count of grdMain.
            int colMainID = Fun_GetCol("hmainid");
            int colSubID = Fun_GetCol("hsubid");
            string HComplete = frmCondition.cmbHComplete.Text;
            long lRowCount = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, colMainID, colSubID, HComplete, ref  lRowCount);
            //记录的笔数,及记录的行数
            lbldj.Text = "查询出 " + lRowCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
        }
        /// <summary>
        /// 弃审
        /// </summary>
        private void Sub_AbandonCheck()
        {
        }
        private void qsh_Click(object sender, EventArgs e)
        {
        }
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// Runs on every repaint of grdMain, so the GraphicsGrid work repeats with each scroll or
        /// redraw.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// Skipped when grdMain has no rows or no columns, so an empty result leaves grdSum as it
        /// was.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Column resizes recompute totals through Total, as do mouse releases on cells below.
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
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog; unlike print and preview it builds no report from
            // the choice.
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = CostM.CB_AccMateOutPriceList.ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
        }
        /// <summary>
        /// The report is built only when the template dialog returns OK; Print(true) then runs with
        /// the record handlers attached in Sub_SetReport.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = CostM.CB_AccMateOutPriceList.ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            if (orptTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void grdPrint_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Opens one preview per bill: walking rows in order, each change to a nonzero HMainID
        /// stores it in HMainID and previews, while ReportBeforePostRecord picks that bill's rows
        /// through HMainID_New. Example: ids 5,5,7,0,7 give previews for 5 and 7 only; the 0 row
        /// fails the nonzero test and leaves HMainID at 7, so the last row matches it.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp orptTmp = new Gy_OpenTmp();
            orptTmp.sBillName = CostM.CB_AccMateOutPriceList.ModName;
            orptTmp.sBillModel = ModCaption;
            orptTmp.ShowDialog();
            if (orptTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orptTmp.sOpenTmp);
                // Both reset so the first nonzero id always differs from HMainID.
                HMainID = 0;
                HMainID_New = 0;
                for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
                {
                    HMainID_New = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value);
                    if ((HMainID_New != HMainID)&&(HMainID_New!=0))
                    {
                        HMainID = HMainID_New;
                        Report.PrintPreview(true);
                    }
                }
                
            }
        }
        /// <summary>
        /// HMainID is the last bill previewed; HMainID_New is the id of the current row, which
        /// ReportBeforePostRecord uses to choose rows.
        /// </summary>
        public long HMainID;
        public long HMainID_New;
        /// <summary>
        /// Replaced by each Sub_SetReport call.
        /// </summary>
        private grproLib.GridppReport Report;
        /// <summary>
        /// Scans every row of grdMain for rows of bill HMainID_New. Rows whose item is 冷水, 热水 or 空调
        /// fill that item's six fields and add their amount to summoney; other items add nothing.
        /// Header fields and both totals are rewritten on each matching row, so they end with the
        /// last match's values and the full sum. Example: amounts 10.5 and 20 give 小写金额 "30.5" and
        /// 大写金额 from Fun_MoneyToUpper(30.5).
        /// </summary>
        private void ReportBeforePostRecord()
        {
    		int colMonth = Fun_GetCol("会计月");
		    int colDate = Fun_GetCol("日期");
		    int colMCode = Fun_GetCol("业户代码");
		    int colMName = Fun_GetCol("业户");
            int colItemName = Fun_GetCol("费用项目");
            int colOperatorQty = Fun_GetCol("数量");
            int colPrice = Fun_GetCol("单价");
            int colMoney = Fun_GetCol("金额");
            int colMissQty = Fun_GetCol("损耗");
            int colBeginQty = Fun_GetCol("开始数值");
            int colEndQty = Fun_GetCol("结束数值");
            // summoney restarts at zero on each call, so the totals cover one bill.
            double summoney = 0;
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                if ( ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value) == HMainID_New  )
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[colItemName].Value) == "冷水")
                    {
                        Report.FieldByName("冷水开始数值").AsString  = ClsPub.isStrNull(grdMain.Rows[i].Cells[colBeginQty].Value);
                        Report.FieldByName("冷水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colEndQty].Value);
                        Report.FieldByName("冷水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colOperatorQty].Value);
                        Report.FieldByName("冷水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMissQty].Value);
                        Report.FieldByName("冷水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colPrice].Value);
                        Report.FieldByName("冷水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMoney].Value);
                        summoney += ClsPub.isDoule(grdMain.Rows[i].Cells[colMoney].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[colItemName].Value) == "热水")
                    {
                        Report.FieldByName("热水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colBeginQty].Value);
                        Report.FieldByName("热水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colEndQty].Value);
                        Report.FieldByName("热水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colOperatorQty].Value);
                        Report.FieldByName("热水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMissQty].Value);
                        Report.FieldByName("热水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colPrice].Value);
                        Report.FieldByName("热水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMoney].Value);
                        summoney += ClsPub.isDoule(grdMain.Rows[i].Cells[colMoney].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[colItemName].Value) == "空调")
                    {
                        Report.FieldByName("空调开始数值").AsString  = ClsPub.isStrNull(grdMain.Rows[i].Cells[colBeginQty].Value);
                        Report.FieldByName("空调结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colEndQty].Value);
                        Report.FieldByName("空调用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colOperatorQty].Value);
                        Report.FieldByName("空调损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMissQty].Value);
                        Report.FieldByName("空调单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colPrice].Value);
                        Report.FieldByName("空调金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMoney].Value);
                        summoney += ClsPub.isDoule(grdMain.Rows[i].Cells[colMoney].Value);
                    }
                    Report.FieldByName("月").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMonth].Value);
                    Report.FieldByName("业户编号").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMCode].Value);
                    Report.FieldByName("业户").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colMName].Value);
                    Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[colDate].Value);
                    Report.FieldByName("大写金额").AsString = ClsPub.Fun_MoneyToUpper(summoney); 
                    Report.FieldByName("小写金额").AsString = summoney.ToString();
                }
            }
        }
        /// <summary>
        /// 创建报表, 装入模板(sOpenTmp: 模板文件), 挂上报表事件
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made on each call, so handlers from earlier calls stay with
            // the discarded report instead of stacking.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Records are fed from grdMain together with the hidden grdPrint, not from the
            // DataSet.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);         
        }

        private void shc_Click(object sender, EventArgs e)
        {
           
        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs five dialogs that are created once, so their inputs persist when the user steps
        /// back. Each loop shows one dialog and reads its HCode. frm_List needs 2 to go on, and any
        /// other value ends the method. For the later dialogs, 1 returns to the previous step, 2
        /// goes on, and anything else ends the method.
        /// </summary>
        private void hs_Click(object sender, EventArgs e)
        {
          CB_AccMateOutPrice frm_List= new CB_AccMateOutPrice();
          CB_AccMateOutPrice2 frm_MaterType = new CB_AccMateOutPrice2();
          CB_AccMateOutPrice3 frm_SetType = new CB_AccMateOutPrice3();
          CB_AccMateOutPrice4 frm_List2 = new CB_AccMateOutPrice4();
          CB_AccMateOutPrice5 frm_List_Acc = new CB_AccMateOutPrice5();

          // Period defaults to the current month; the year list runs from two years back to one
          // ahead, and index 2 selects the current year.
          frm_SetType.cmbHPeriod.Text = DateTime.Today.Month.ToString();
          frm_SetType.cmbHYear.Items.Add(DateTime.Today.AddYears(-2).Year); // 0
          frm_SetType.cmbHYear.Items.Add(DateTime.Today.AddYears(-1).Year); // 1
          frm_SetType.cmbHYear.Items.Add(DateTime.Today.Year); // 2
          frm_SetType.cmbHYear.Items.Add(DateTime.Today.AddYears(1).Year); // 3
          frm_SetType.cmbHYear.SelectedIndex = 2;

          while (true)
          {
              frm_List.ShowDialog();
              if(frm_List.HCode==2)
              {
                  while (true)
                  {
                   frm_MaterType.ShowDialog();
                   if (frm_MaterType.HCode == 1)
                   {
                       break;
                   }
                   else if (frm_MaterType.HCode == 2)
                   {
                       while (true)
                       {
                           frm_SetType.ShowDialog();
                           if (frm_SetType.HCode == 1)
                           {
                               break;
                           }
                           else  if (frm_SetType.HCode == 2)
                           {
                               // Parameters are re-read from the earlier dialogs on each pass, so
                               // frm_List2 sees the latest choices.
                               do
                               {
                                   #region 获取进入第二个界面参数
                                   frm_List2.HYear = ClsPub.isInt(frm_SetType.cmbHYear.Text);
                                   frm_List2.HPeriod = ClsPub.isInt(frm_SetType.cmbHPeriod.Text);
                            
                                   frm_List2.HBMaterNumber =frm_MaterType.txtHBMaterID.Text ;         
                                   frm_List2.HEMaterNumber = frm_MaterType.txtHEMaterID.Text;

                                   // Material mode: 0 all, 1 from txtHBMaterID to txtHEMaterID, 2
                                   // a single material, for which HBMaterNumber is overwritten
                                   // with txtHMaterID.
                                   if (frm_MaterType.rbHMaterAll.Checked)
                                   {
                                       frm_List2.HMaterType = 0;
                                   }
                                   else if (frm_MaterType.rbHMaterAToB.Checked)
                                   {
                                       frm_List2.HMaterType = 1;
                                   }

                                   else 
                                   {
                                       frm_List2.HMaterType = 2;
                                       frm_List2.HBMaterNumber = frm_MaterType.txtHMaterID.Text; 
                                   }
                                   // HSetType maps the radio options to 0 to 4, with 4 used
                                   // whenever none of the first four is checked.
                                   if (frm_SetType.rbHSetType_JQ.Checked)
                                   {
                                       frm_List2.HSetType = 0;
                                   }
                                   else if (frm_SetType.rbHSetType_YDJQ.Checked)
                                   {
                                       frm_List2.HSetType = 1;
                                   }
                                   else if(frm_SetType.rbHSetType_New.Checked)
                                   {
                                       frm_List2.HSetType = 2;
                                   }
                                   else if(frm_SetType.rbHSetType_Lower.Checked)
                                   {
                                       frm_List2.HSetType = 3;
                                   }
                                   else
                                   {
                                       frm_List2.HSetType = 4;
                                   }
                                   #endregion
                                   frm_List2.ShowDialog();
                                   // 1 returns to the set-type dialog; 2 opens frm_List_Acc, whose
                                   // HCode 1 repeats this step; any other value leaves.
                                   if (frm_List2.HCode==1)
                                   {
                                       break;
                                   }
                                   else if(frm_List2.HCode==2)
                                   {
                                       frm_List_Acc.ShowDialog();
                                   }else
                                   {
                                       return;
                                   }
                               } while (frm_List_Acc.HCode == 1);
                               // Still 2 only when frm_List_Acc closed with a code other than 1,
                               // which ends the method; after a back step from frm_List2 the
                               // set-type dialog shows again.
                               if (frm_List2.HCode == 2)
                               {
                                   return;
                               }
                           }
                           else
                           {
                               return;
                           }
                       }
                   }
                  else
                  {
                      return;
                  }
               }
              }else
              {
                  return;
              }
          }
         
        }
    }
}
