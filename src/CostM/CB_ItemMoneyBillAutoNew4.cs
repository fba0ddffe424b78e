/*
 * Lists, for each household in the chosen code range, the fee items to carry into HYear/HPeriod,
 * and on Next creates one bill per household. A household is listed only if it had a bill in the
 * previous period and has none yet in the target period. Sub_Display runs each time the step
 * becomes visible and fills tList. Fun_CreateBills walks tList in order, groups rows by HDeptID,
 * and records each created bill in the static tBillNew, which step 5 shows. If creation fails, the
 * step shows the error, stays open and re-queries the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;
using SQLHelper;
using DAL;

namespace CostM
{
    /// <summary>
    /// 费用单结转 第4步: 列出将生成的费用单, 下一步生成
    /// </summary>
    public partial class CB_ItemMoneyBillAutoNew4 : CB_WizardStep
    {
        /// <summary>业户范围: 0 全部, 1 HBRoomNumber 到 HERoomNumber, 2 HBRoomNumber</summary>
        public int HRoomType;
        public long HYear;
        public long HPeriod;
        public string HBRoomNumber = "";
        public string HERoomNumber = "";
        /// <summary>生成类别: 0 费用</summary>
        public int HSetType;
        /// <summary>已生成的费用单 (第5步显示)</summary>
        internal static DataTable tBillNew;
        /// <summary>
        /// Grid source, with each HDeptID's rows kept next to each other by the query's ORDER BY;
        /// it is null after a failed query.
        /// </summary>
        DataTable tList;

        public CB_ItemMoneyBillAutoNew4()
        {
            InitializeComponent();
        }

        private void CB_ItemMoneyBillAutoNew4_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Sub_Display();
            }
        }

        /// <summary>
        /// 范围内的业户: 上一期间(1月取上年12月)有费用单, 本期间还没有; 每个费用项目一行, 开始数值 = 上期结束数值, 单价不变
        /// </summary>
        private void Sub_Display()
        {
            // Previous period wraps across the year: HYear 10, HPeriod 1 gives 9 and 12; HPeriod 5
            // gives 10 and 4.
            long lYear = HPeriod == 1 ? HYear - 1 : HYear;
            long lPeriod = HPeriod == 1 ? 12 : HPeriod - 1;
            // max(HInterID) keeps one previous bill per household when there are several, and not
            // exists skips households that already have a target-period bill, so a rerun does not
            // duplicate them.
            string sql = "select m.HDeptID, d.HNumber as 业户代码, d.HName as 业户, s.HItemID, f.HName as 费用项目, s.HEndQty as 开始数值, 0 as 结束数值, 0 as 损耗, 0 as 数量, s.HPrice as 单价, 0 as 金额"
                + " from CB_ItemMoneyBillMain m join CB_ItemMoneyBillSub s on s.HInterID=m.HInterID join Gy_Department d on d.HItemID=m.HDeptID left join Gy_FeeItem f on f.HItemID=s.HItemID"
                + " where m.HInterID=(select max(x.HInterID) from CB_ItemMoneyBillMain x where x.HDeptID=m.HDeptID and x.HYear=@p0 and x.HPeriod=@p1)"
                + " and not exists (select 1 from CB_ItemMoneyBillMain y where y.HDeptID=m.HDeptID and y.HYear=@p2 and y.HPeriod=@p3)";
            // With HRoomType 0 no filter is added, and all matching households are listed.
            if (HRoomType == 1)
            {
                sql += " and d.HNumber>=@p4 and d.HNumber<=@p5";
            }
            else if (HRoomType == 2)
            {
                sql += " and d.HNumber=@p4";
            }
            // Ordering by d.HNumber, then m.HDeptID, makes each household's rows contiguous, which
            // is how Fun_CreateBills groups them; s.HEntryID keeps the previous bill's item order.
            DataSet ds = new ClsCN().RunProcReturn(sql + " order by d.HNumber, m.HDeptID, s.HEntryID", "CB_ItemMoneyBillMain", ref ClsPub.sExeReturnInfo,
                lYear, lPeriod, HYear, HPeriod, HBRoomNumber, HERoomNumber);
            // A null DataSet means the query failed; the grid is cleared so Next cannot act on
            // stale rows.
            if (ds == null)
            {
                MessageBox.Show("读取上期费用单失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                tList = null;
                grdMain.DataSource = null;
                return;
            }
            tList = ds.Tables[0];
            grdMain.DataSource = tList.DefaultView;
            grdMain.Columns["HDeptID"].Visible = false;
            grdMain.Columns["HItemID"].Visible = false;
            // Counts distinct HDeptID values: 3 rows from 2 households gives 2.
            lblCaption.Text = "将为 " + tList.DefaultView.ToTable(true, "HDeptID").Rows.Count.ToString() + " 个业户生成 " + HYear.ToString() + "年" + HPeriod.ToString() + "月的费用单";
        }

        /// <summary>每个业户生成一张费用单 (未审核, 单据号按费用单的建议), 记入tBillNew</summary>
        private bool Fun_CreateBills()
        {
            if (tList == null) { return false; }
            // Rebuilt on every call, so step 5 shows only this run's bills.
            tBillNew = new DataTable();
            tBillNew.Columns.Add("单据号");
            tBillNew.Columns.Add("业户代码");
            tBillNew.Columns.Add("业户");
            tBillNew.Columns.Add("费用项目数", typeof(int));
            int i = 0;
            // Only the inner for loop advances i, so each outer pass starts at a new household.
            // For HDeptID rows 7, 7, 9, the first pass takes rows 0 and 1 into one bill and the
            // second takes row 2.
            while (i < tList.Rows.Count)
            {
                DataRow r = tList.Rows[i];
                ClsCB_ItemMoneyBill oBill = new ClsCB_ItemMoneyBill();
                oBill.omodel.HBillNo = oBill.Fun_GetBillNo(HYear, HPeriod);
                oBill.omodel.HYear = HYear;
                oBill.omodel.HPeriod = HPeriod;
                oBill.omodel.HDeptID = ClsPub.isLong(r["HDeptID"]);
                for (; i < tList.Rows.Count && ClsPub.isLong(tList.Rows[i]["HDeptID"]) == oBill.omodel.HDeptID; i++)
                {
                    ClsCB_ItemMoneyBillSub o = new ClsCB_ItemMoneyBillSub();
                    o.HItemID = ClsPub.isLong(tList.Rows[i]["HItemID"]);
                    // The previous end quantity becomes the begin quantity, and the price is
                    // carried unchanged.
                    o.HBeginQty = ClsPub.isDoule(tList.Rows[i]["开始数值"]);
                    o.HPrice = ClsPub.isDoule(tList.Rows[i]["单价"]);
                    oBill.DetailColl.Add(o);
                }
                if (!oBill.AddBill(ref ClsPub.sExeReturnInfo)) { return false; }
                // The code and name come from the household's first row r.
                tBillNew.Rows.Add(oBill.omodel.HBillNo, r["业户代码"], r["业户"], oBill.DetailColl.Count);
            }
            return true;
        }

        /// <summary>下一步: 先生成费用单, 失败时提示并留在本步</summary>
        protected override void cmdNext_Click(object sender, EventArgs e)
        {
            // The wizard moves to step 5 only after every bill has been added. On failure,
            // Sub_Display re-queries so the list matches the database's current state.
            if (!Fun_CreateBills())
            {
                MessageBox.Show("生成费用单失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                Sub_Display();
                return;
            }
            base.cmdNext_Click(sender, e);
        }
    }
}
