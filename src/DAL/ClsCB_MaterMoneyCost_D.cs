/*
 * Writes one material cost row: a caller fills the public omodel of ClsCB_MaterMoneyCost_D, then
 * calls AddBill, which inserts those fields into CB_MaterMoneyCost as numbered parameters and
 * reports success as a bool.
 */
using System;

namespace DAL
{
    /// <summary>
    /// Field set for one CB_MaterMoneyCost row; the strings start empty rather than null, so an
    /// unset remark or bill type is written as an empty string.
    /// </summary>
    public class ClsCB_MaterMoneyCostModel
    {
        public long HYear;
        public long HPeriod;
        public string HBillType = "";
        public DateTime HDate;
        public string HRemark = "";
        public long HDeptID;
        public long HMaterID;
        public double HQty;
        public double HPrice;
        public double HPrice_New;
        public double HPrice_H;
        public double HPrice_L;
        public double HMoney;
        public double HSumMoney;
        public double HRate;
    }

    /// <summary>
    /// 材料成本: 新增一条记录(HInterID 由表自增)
    /// </summary>
    public class ClsCB_MaterMoneyCost_D
    {
        public ClsCB_MaterMoneyCostModel omodel = new ClsCB_MaterMoneyCostModel();

        public bool AddBill(ref string sReturn)
        {
            // Values follow the column list one for one, from @p0 for HYear to @p14 for HRate, so
            // a new column needs its value added at the same position.
            return new SQLHelper.ClsCN().RunProc("insert into CB_MaterMoneyCost (HYear, HPeriod, HBillType, HDate, HRemark, HDeptID, HMaterID," +
                " HQty, HPrice, HPrice_New, HPrice_H, HPrice_L, HMoney, HSumMoney, HRate)" +
                " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)", ref sReturn,
                omodel.HYear, omodel.HPeriod, omodel.HBillType, omodel.HDate, omodel.HRemark, omodel.HDeptID, omodel.HMaterID,
                omodel.HQty, omodel.HPrice, omodel.HPrice_New, omodel.HPrice_H, omodel.HPrice_L, omodel.HMoney, omodel.HSumMoney, omodel.HRate);
        }
    }
}
