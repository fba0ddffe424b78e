/*
 * Splits each department's fee total for one period across that department's products, shows the
 * split in a read-only grid and, on Next, writes it to CB_ItemMoneyCost. The caller sets HYear,
 * HPeriod, the department range and HSetType before showing the form, and every time it becomes
 * visible Sub_Share queries again and rebuilds tShare. Fun_DeptWhere and Fun_Values are a pair:
 * the SQL fragment names @p2 and @p3, which are the third and fourth values. Step 5 reuses the
 * same pair. cmdNext_Click saves, passes this instance to CB_ShareFees5 through a static field,
 * and closes with HCode 2.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace CostM
{
    /// <summary>
    /// 费用分摊向导 第4步: 各部门当期费用(费用单金额, 作废的除外)按产品(材料成本)的产值或产量比例分摊,
    /// 先列出, 下一步时替换该期间这些部门的成本费用
    /// </summary>
    public partial class CB_ShareFees4 : CB_WizardStep
    {
        public int HYear;
        public int HPeriod;
        public string HBDeptNumber = "";
        public string HEDeptNumber = "";
        /// <summary>
        /// 1 selects a department number range HBDeptNumber..HEDeptNumber, 2 selects the single
        /// department HBDeptNumber, and any other value selects all departments.
        /// </summary>
        public int HDeptType;
        /// <summary>
        /// 1 allocates by summed HQty, and any other value allocates by summed HMoney.
        /// </summary>
        public int HSetType;
        /// <summary>
        /// Stays null until Sub_Share succeeds, and cmdNext_Click refuses to save while it is null.
        /// </summary>
        private DataTable tShare;

        public CB_ShareFees4()
        {
            InitializeComponent();
        }

        /// <summary>部门范围条件(部门表别名 d), 值为 Fun_Values 的 @p2, @p3</summary>
        internal string Fun_DeptWhere()
        {
            // Both ends are inclusive and are compared against HNumber as text.
            if (HDeptType == 1) { return " and d.HNumber>=@p2 and d.HNumber<=@p3"; }
            if (HDeptType == 2) { return " and d.HNumber=@p2"; }
            return "";
        }

        internal object[] Fun_Values()
        {
            // Positions 0 to 3 become @p0 to @p3, so all four are passed even when the fragment
            // uses fewer; both department numbers must be non-null for Trim.
            return new object[] { HYear, HPeriod, HBDeptNumber.Trim(), HEDeptNumber.Trim() };
        }

        // 窗体每次再打开都重新计算
        private void CB_ShareFees4_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide; recomputing only on show picks up changes made
            // after going Back.
            if (Visible) { Sub_Share(); }
        }

        private void Sub_Share()
        {
            string sBasis = HSetType == 1 ? "产量" : "产值";
            string sCol = HSetType == 1 ? "HQty" : "HMoney";
            lblCaption.Text = "分摊结果: " + HYear + "年" + HPeriod + "期 按" + sBasis;
            // Cleared before querying, so after a failed read Next finds no stale result to save.
            tShare = null;
            grdMain.DataSource = null;
            ClsCN oCn = new ClsCN();
            // One row per department: the sum of line HMoney over the period's bills, skipping
            // bills whose HDeleteMan is set; COALESCE makes NULL count as empty.
            DataSet dsFee = oCn.RunProcReturn("select d.HItemID, d.HNumber, d.HName, sum(s.HMoney) as HMoney from CB_ItemMoneyBillMain b join CB_ItemMoneyBillSub s on s.HInterID=b.HInterID join Gy_Department d on d.HItemID=b.HDeptID"
                + " where b.HYear=@p0 and b.HPeriod=@p1 and COALESCE(b.HDeleteMan,'')=''" + Fun_DeptWhere() + " group by d.HItemID, d.HNumber, d.HName order by d.HNumber", "Fee", Fun_Values());
            // Runs only if the fee query succeeded; the left join keeps cost rows that have no
            // material record, with null code and name.
            DataSet dsMater = dsFee == null ? null : oCn.RunProcReturn("select c.HDeptID, c.HMaterID, m.HNumber, m.HName, sum(c.HMoney) as HMoney, sum(c.HQty) as HQty from CB_MaterMoneyCost c join Gy_Department d on d.HItemID=c.HDeptID left join Gy_Material m on m.HItemID=c.HMaterID"
                + " where c.HYear=@p0 and c.HPeriod=@p1" + Fun_DeptWhere() + " group by c.HDeptID, c.HMaterID, m.HNumber, m.HName", "Mater", Fun_Values());
            // Either query failing ends here, because dsMater is null whenever dsFee is.
            if (dsMater == null)
            {
                MessageBox.Show("读取费用或产品失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            DataTable t = new DataTable();
            t.Columns.Add("部门代码");
            t.Columns.Add("部门");
            t.Columns.Add("费用", typeof(decimal));
            t.Columns.Add("产品代码");
            t.Columns.Add("产品");
            t.Columns.Add(sBasis, typeof(decimal));
            t.Columns.Add("比例", typeof(decimal));
            t.Columns.Add("金额", typeof(decimal));
            // Hidden key columns carry the IDs that Fun_Save writes.
            t.Columns.Add("HDeptID", typeof(int));
            t.Columns.Add("HMaterID", typeof(int));
            foreach (DataRow rFee in dsFee.Tables[0].Rows)
            {
                decimal dFee = Convert.ToDecimal(rFee["HMoney"]);
                // Sorted by HMaterID, so the product with the highest ID is the last one and takes
                // the rounding remainder.
                DataRow[] rMaters = dsMater.Tables[0].Select("HDeptID=" + rFee["HItemID"], "HMaterID");
                decimal dTotal = 0;
                foreach (DataRow r in rMaters) { dTotal += Convert.ToDecimal(r[sCol]); }
                // 没有产品(或产值/产量合计为0)的部门只列出, 不分摊
                if (dTotal == 0)
                {
                    // HMaterID is DBNull, so Fun_Save skips this row and the department gets no
                    // cost rows.
                    t.Rows.Add(rFee["HNumber"], rFee["HName"], dFee, "", "", 0m, 0m, 0m, rFee["HItemID"], DBNull.Value);
                    continue;
                }
                // 金额保留2位, 尾差归最后一个产品
                decimal dLeft = dFee;
                for (int i = 0; i < rMaters.Length; i++)
                {
                    decimal dBasis = Convert.ToDecimal(rMaters[i][sCol]);
                    // Example: fee 100 over three equal bases gives 33.33 and 33.33, then the last
                    // gets 100 − 66.66 = 33.34, so the amounts always add up to the fee.
                    decimal dMoney = i == rMaters.Length - 1 ? dLeft : Math.Round(dFee * dBasis / dTotal, 2, MidpointRounding.AwayFromZero);
                    dLeft -= dMoney;
                    // The ratio is rounded to 6 places independently (0.333333 above), so ratios
                    // need not sum exactly to 1; only 金额 is exact.
                    t.Rows.Add(rFee["HNumber"], rFee["HName"], dFee, rMaters[i]["HNumber"], rMaters[i]["HName"], dBasis, Math.Round(dBasis / dTotal, 6), dMoney, rFee["HItemID"], rMaters[i]["HMaterID"]);
                }
            }
            tShare = t;
            grdMain.DataSource = tShare;
            // Columns are generated when DataSource is set, so they can only be hidden after
            // binding.
            grdMain.Columns["HDeptID"].Visible = false;
            grdMain.Columns["HMaterID"].Visible = false;
        }

        /// <summary>
        /// First deletes every CB_ItemMoneyCost row of the period for the departments in range,
        /// including ones with no fees now, then inserts one row per allocated line. It returns
        /// false at the first failing statement.
        /// </summary>
        private bool Fun_Save()
        {
            ClsCN oCn = new ClsCN();
            if (!oCn.RunProc("delete from CB_ItemMoneyCost where HYear=@p0 and HPeriod=@p1 and HDeptID in (select d.HItemID from Gy_Department d where 1=1" + Fun_DeptWhere() + ")", Fun_Values()))
            {
                return false;
            }
            foreach (DataRow r in tShare.Rows)
            {
                if (r["HMaterID"] == DBNull.Value) { continue; }
                // Ratio and amount are read by their display column names 比例 and 金额.
                if (!oCn.RunProc("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HRate, HMoney) values (@p0, @p1, @p2, @p3, @p4, @p5)", HYear, HPeriod, r["HDeptID"], r["HMaterID"], r["比例"], r["金额"]))
                {
                    return false;
                }
            }
            return true;
        }

        protected override void cmdNext_Click(object sender, EventArgs e)
        {
            // Short-circuit: Fun_Save is never called while tShare is null.
            if (tShare == null || !Fun_Save())
            {
                MessageBox.Show("保存分摊结果失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Step 5 reads period and range from this instance, so it has to be set before
            // closing.
            CB_ShareFees5.oShareFees4 = this;
            HCode = 2;
            Close();
        }
    }
}
