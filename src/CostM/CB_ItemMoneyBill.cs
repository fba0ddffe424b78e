/*
 * Edits one expense bill, made of a header (bill number, date, year, period and department) and
 * detail rows (fee item, begin and end readings, loss, quantity, price and amount). Load fills the
 * lookups, then either leaves a blank new bill or copies BillOld into the controls, locking them
 * in view mode. Editing a detail cell recomputes that row's quantity and amount. Save rebuilds
 * BillOld.DetailColl from the grid, then adds or modifies the bill through BillOld. The caller
 * sets BillStatus and, for an existing bill, BillOld before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Pub_Class;
using SQLHelper;
using DAL;

namespace CostM
{
    /// <summary>
    /// 费用单: 新增(New), 修改(Old), 查看(检查, 只读)
    /// </summary>
    public partial class CB_ItemMoneyBill : Form
    {
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.New;
        public ClsCB_ItemMoneyBill BillOld;
        /// <summary>
        /// Set after a successful save so the caller can tell the bill was stored.
        /// </summary>
        public bool BillChange;
        /// <summary>费用项目 (HItemID, HName): 表格中费用项目列显示名称</summary>
        DataTable tFeeItem;

        public CB_ItemMoneyBill()
        {
            InitializeComponent();
        }

        /// <summary>年: 今年前后五年; 月: 1-12; 选中当前年月</summary>
        internal static void Sub_FillYearPeriod(ComboBox cmbYear, ComboBox cmbPeriod)
        {
            // Eleven years are listed, from five before this year to five after it.
            for (int i = DateTime.Today.Year - 5; i <= DateTime.Today.Year + 5; i++)
            {
                cmbYear.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 12; i++)
            {
                cmbPeriod.Items.Add(i.ToString());
            }
            // Selecting by string raises SelectedIndexChanged, which suggests a bill number for a
            // new bill.
            cmbYear.SelectedItem = DateTime.Today.Year.ToString();
            cmbPeriod.SelectedItem = DateTime.Today.Month.ToString();
        }

        private void CB_ItemMoneyBill_Load(object sender, EventArgs e)
        {
            ClsCN oCn = new ClsCN();
            cmbHDeptID.DataSource = oCn.RunProcReturn("select HItemID, HNumber, HName from Gy_Department order by HNumber", "Gy_Department").Tables[0];
            tFeeItem = oCn.RunProcReturn("select HItemID, HName from Gy_FeeItem order by HNumber", "Gy_FeeItem").Tables[0];
            // The combo column holds names only, so ids are mapped back through tFeeItem: by name
            // on save and by id on display. Two items with the same name therefore both resolve to
            // the first.
            foreach (DataRow r in tFeeItem.Rows)
            {
                colHItemID.Items.Add(ClsPub.isStrNull(r["HName"]));
            }
            if (BillOld == null)
            {
                BillOld = new ClsCB_ItemMoneyBill();
            }
            // Runs after BillOld is ensured, since selecting a year and period suggests the bill
            // number through BillOld.
            Sub_FillYearPeriod(cmbHYear, cmbHPeriod);
            if (BillStatus == ClsPub.Enum_BillStatus.New)
            {
                // No department is preselected, and saving refuses a null SelectedValue.
                cmbHDeptID.SelectedIndex = -1;
                return;
            }
            Sub_ShowBill();
            if (BillStatus == ClsPub.Enum_BillStatus.检查)
            {
                bc.Enabled = false;
                grdMain.ReadOnly = true;
                grdMain.AllowUserToAddRows = false;
                // In view mode every header control except the labels is disabled.
                foreach (Control c in pPic.Controls)
                {
                    if (!(c is Label)) { c.Enabled = false; }
                }
            }
        }

        private void Sub_ShowBill()
        {
            ClsCB_ItemMoneyBillMain m = BillOld.omodel;
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            // Sub_SetCmb adds a year or period missing from the list, such as a year outside the
            // eleven filled, so it can still be selected.
            Sub_SetCmb(cmbHYear, m.HYear.ToString());
            Sub_SetCmb(cmbHPeriod, m.HPeriod.ToString());
            cmbHDeptID.SelectedValue = (int)m.HDeptID;
            foreach (ClsCB_ItemMoneyBillSub o in BillOld.DetailColl)
            {
                // An id not found in tFeeItem leaves that row's item cell empty.
                DataRow[] aItem = tFeeItem.Select("HItemID=" + o.HItemID.ToString());
                grdMain.Rows.Add(aItem.Length > 0 ? aItem[0]["HName"] : null, o.HBeginQty, o.HEndQty, o.HMissQty, o.HQty, o.HPrice, o.HMoney);
            }
        }

        private static void Sub_SetCmb(ComboBox cmb, string s)
        {
            if (!cmb.Items.Contains(s)) { cmb.Items.Add(s); }
            cmb.SelectedItem = s;
        }

        /// <summary>新单: 按所选年月建议单据号</summary>
        private void cmbHYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BillStatus == ClsPub.Enum_BillStatus.New && BillOld != null)
            {
                txtHBillNo.Text = BillOld.Fun_GetBillNo(ClsPub.isLong(cmbHYear.Text), ClsPub.isLong(cmbHPeriod.Text));
            }
        }

        /// <summary>数量 = 结束数值 - 开始数值 + 损耗; 金额 = 数量 × 单价</summary>
        private void grdMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header cells and the two computed columns, so writing quantity and amount
            // below does not trigger another recomputation.
            if (e.RowIndex < 0 || e.ColumnIndex == colHQty.Index || e.ColumnIndex == colHMoney.Index)
            {
                return;
            }
            DataGridViewRow r = grdMain.Rows[e.RowIndex];
            // Begin 100, end 150 and loss 2 give quantity 52, kept to 4 decimals; price 1.5 then
            // gives amount 78, kept to 2 decimals.
            double dQty = Math.Round(ClsPub.isDoule(r.Cells[colHEndQty.Index].Value) - ClsPub.isDoule(r.Cells[colHBeginQty.Index].Value) + ClsPub.isDoule(r.Cells[colHMissQty.Index].Value), 4);
            r.Cells[colHQty.Index].Value = dQty;
            r.Cells[colHMoney.Index].Value = Math.Round(dQty * ClsPub.isDoule(r.Cells[colHPrice.Index].Value), 2);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            if (cmbHDeptID.SelectedValue == null)
            {
                MessageBox.Show("请选择业户！", "提示");
                return;
            }
            // Commits the cell being edited so its value and the recomputed totals are in the grid
            // before reading.
            grdMain.EndEdit();
            List<ClsCB_ItemMoneyBillSub> oColl = new List<ClsCB_ItemMoneyBillSub>();
            foreach (DataGridViewRow r in grdMain.Rows)
            {
                if (r.IsNewRow) { continue; }
                ClsCB_ItemMoneyBillSub o = new ClsCB_ItemMoneyBillSub();
                // Single quotes are doubled so a name containing one stays a valid filter
                // expression.
                DataRow[] aItem = tFeeItem.Select("HName='" + ClsPub.isStrNull(r.Cells[colHItemID.Index].Value).Replace("'", "''") + "'");
                if (aItem.Length == 0)
                {
                    MessageBox.Show("第" + (r.Index + 1).ToString() + "行没有选择费用项目！", "提示");
                    return;
                }
                o.HItemID = ClsPub.isLong(aItem[0]["HItemID"]);
                o.HBeginQty = ClsPub.isDoule(r.Cells[colHBeginQty.Index].Value);
                o.HEndQty = ClsPub.isDoule(r.Cells[colHEndQty.Index].Value);
                o.HMissQty = ClsPub.isDoule(r.Cells[colHMissQty.Index].Value);
                // Quantity and amount are read as the grid computed them, not recomputed here.
                o.HQty = ClsPub.isDoule(r.Cells[colHQty.Index].Value);
                o.HPrice = ClsPub.isDoule(r.Cells[colHPrice.Index].Value);
                o.HMoney = ClsPub.isDoule(r.Cells[colHMoney.Index].Value);
                oColl.Add(o);
            }
            if (oColl.Count == 0)
            {
                MessageBox.Show("请录入费用明细！", "提示");
                return;
            }
            ClsCB_ItemMoneyBillMain m = BillOld.omodel;
            m.HBillNo = txtHBillNo.Text.Trim();
            m.HDate = dtpHDate.Value.Date;
            m.HYear = ClsPub.isLong(cmbHYear.Text);
            m.HPeriod = ClsPub.isLong(cmbHPeriod.Text);
            m.HDeptID = ClsPub.isLong(cmbHDeptID.SelectedValue);
            BillOld.DetailColl = oColl;
            // After a successful save the status becomes Old, so saving again modifies the same
            // bill instead of adding it twice.
            bool bOK = BillStatus == ClsPub.Enum_BillStatus.New ? BillOld.AddBill(ref ClsPub.sExeReturnInfo) : BillOld.ModifyBill(ref ClsPub.sExeReturnInfo);
            if (!bOK)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            BillStatus = ClsPub.Enum_BillStatus.Old;
            MessageBox.Show("保存成功!", "提示");
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
