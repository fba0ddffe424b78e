/*
 * Lists the material cost rows of one period with a recomputed unit price, then writes that price
 * and the rounded amount back to each row. The wizard fills HYear, HPeriod, HMaterType, the
 * material numbers and HSetType before the form becomes visible. The VisibleChanged handler then
 * queries and shows the list, and cmdNext_Click queries again and updates CB_MaterMoneyCost row by
 * row. Fun_List and Sub_ShowList are shared with step 5, which reads the last accounting form from
 * oAccFrm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第4步: 列出本期范围内的材料成本及按方法算出的单价, 下一步(核算)保存
    /// 方法 HSetType: 0 全月加权平均, 1 移动加权平均(截至本期), 2 最新进价, 3 最低进价, 4 最高进价
    /// 物料范围 HMaterType: 0 全部, 1 HBMaterNumber 到 HEMaterNumber, 2 HBMaterNumber
    /// </summary>
    public partial class CB_AccMateOutPrice4 : CB_WizardStep
    {
        public int HYear;
        public int HPeriod;
        public string HBMaterNumber = "";
        public string HEMaterNumber = "";
        public int HMaterType;
        public int HSetType;
        //最后一次核算的窗体, 第5步按它的条件显示核算结果
        internal static CB_AccMateOutPrice4 oAccFrm;

        /// <summary>
        /// Both arrays are indexed by HSetType, so it must lie in 0 to 4; sPriceCol entries 0 and 1
        /// are unused because those methods compute the price in SQL.
        /// </summary>
        private static readonly string[] sSetTypeName = { "全月加权平均", "移动加权平均", "最新进价", "最低进价", "最高进价" };
        private static readonly string[] sPriceCol = { "", "", "a.HPrice_New", "a.HPrice_L", "a.HPrice_H" };

        public CB_AccMateOutPrice4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 本期范围内的材料成本; bAcc 时加 核算单价 列 (数量合计为0的产品保持原单价)
        /// </summary>
        internal DataTable Fun_List(bool bAcc)
        {
            // Weighted methods divide the material's summed money by its summed quantity from
            // subquery s, for example 25 over 10 giving 2.5; a zero summed quantity falls back to
            // the row's own HPrice.
            string sPrice = HSetType >= 2 ? sPriceCol[HSetType] : "CASE WHEN s.HQty = 0 THEN a.HPrice ELSE s.HMoney / s.HQty END";
            string sql = "select a.HInterID, d.HName as 业户, m.HNumber as 产品代码, m.HName as 产品, a.HQty as 数量, a.HPrice as 单价, a.HMoney as 金额"
                + (bAcc ? ", " + sPrice + " as 核算单价" : "")
                + " from CB_MaterMoneyCost a join Gy_Material m on m.HItemID = a.HMaterID left join Gy_Department d on d.HItemID = a.HDeptID"
                + " join (select HMaterID, sum(HQty) as HQty, sum(HMoney) as HMoney from CB_MaterMoneyCost"
                + " where HYear * 100 + HPeriod between @p2 and @p3 group by HMaterID) s on s.HMaterID = a.HMaterID"
                + " where a.HYear = @p0 and a.HPeriod = @p1";
            if (HMaterType == 1)
            {
                sql += " and m.HNumber between @p4 and @p5";
            }
            else if (HMaterType == 2)
            {
                sql += " and m.HNumber = @p4";
            }
            sql += " order by m.HNumber, a.HInterID";
            // Periods are compared as year * 100 + period, so HYear 2000 and HPeriod 3 give 200003
            // and ranges work across years. For moving average the lower bound @p2 is 0, which
            // sums every period up to this one; the other methods sum only this period.
            int iPeriod = HYear * 100 + HPeriod;
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sql, "CB_MaterMoneyCost", ref ClsPub.sExeReturnInfo,
                HYear, HPeriod, HSetType == 1 ? 0 : iPeriod, iPeriod, HBMaterNumber, HEMaterNumber);
            return ds == null ? null : ds.Tables[0];
        }

        /// <summary>
        /// 在网格中显示 (每次显示窗体时重查: 窗体被向导重复打开)
        /// </summary>
        internal static void Sub_ShowList(DataGridView grd, DataTable dt)
        {
            if (dt == null)
            {
                MessageBox.Show("查询材料成本失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            grd.DataSource = dt.DefaultView;
            grd.Columns["HInterID"].Visible = false;
        }

        private void CB_AccMateOutPrice4_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            lblInfo.Text = HYear + "年" + HPeriod + "月  " + sSetTypeName[HSetType] + "  物料: "
                + (HMaterType == 0 ? "全部" : HMaterType == 1 ? HBMaterNumber + " 到 " + HEMaterNumber : HBMaterNumber);
            Sub_ShowList(grdMain, Fun_List(true));
        }

        //核算: HPrice = 核算单价, HMoney = round(HQty * HPrice, 2)
        protected override void cmdNext_Click(object sender, EventArgs e)
        {
            DataTable dt = Fun_List(true);
            if (dt == null)
            {
                MessageBox.Show("核算失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            foreach (DataRow dr in dt.Rows)
            {
                // Price is kept to 6 decimals and amount to 2, with midpoints rounded away from
                // zero: quantity 3 at 1.333333 gives 3.999999, stored as 4.00. Each row is a
                // separate update, so a failure stops the loop with earlier rows already written.
                decimal dPrice = Math.Round(Convert.ToDecimal(dr["核算单价"]), 6);
                decimal dMoney = Math.Round(Convert.ToDecimal(dr["数量"]) * dPrice, 2, MidpointRounding.AwayFromZero);
                if (!oCn.RunProc("update CB_MaterMoneyCost set HPrice = @p0, HMoney = @p1 where HInterID = @p2", ref ClsPub.sExeReturnInfo, dPrice, dMoney, dr["HInterID"]))
                {
                    MessageBox.Show("核算失败！" + ClsPub.sExeReturnInfo);
                    return;
                }
            }
            // Step 5 reruns Fun_List on this form, so it must be stored here before Close.
            oAccFrm = this;
            HCode = 2;
            Close();
        }
    }
}
