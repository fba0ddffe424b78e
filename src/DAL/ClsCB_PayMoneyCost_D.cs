/*
 * Wage cost rows reuse every material cost field and add a process ID and a fixed price; AddBill
 * inserts the filled omodel into CB_PayMoneyCost the same way the material class does.
 */
namespace DAL
{
    /// <summary>工资成本: 材料成本的字段加工序, 定额</summary>
    public class ClsCB_PayMoneyCostModel : ClsCB_MaterMoneyCostModel
    {
        public long HProcID;
        public double HFixPrice;
    }

    /// <summary>
    /// 工资成本: 新增一条记录(HInterID 由表自增)
    /// </summary>
    public class ClsCB_PayMoneyCost_D
    {
        public ClsCB_PayMoneyCostModel omodel = new ClsCB_PayMoneyCostModel();

        public bool AddBill(ref string sReturn)
        {
            // HProcID sits at @p7, between HMaterID and HQty, and HFixPrice comes last at @p16, so
            // this order differs from the model's field order; keep both lists aligned.
            return new SQLHelper.ClsCN().RunProc("insert into CB_PayMoneyCost (HYear, HPeriod, HBillType, HDate, HRemark, HDeptID, HMaterID, HProcID," +
                " HQty, HPrice, HPrice_New, HPrice_H, HPrice_L, HMoney, HSumMoney, HRate, HFixPrice)" +
                " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)", ref sReturn,
                omodel.HYear, omodel.HPeriod, omodel.HBillType, omodel.HDate, omodel.HRemark, omodel.HDeptID, omodel.HMaterID, omodel.HProcID,
                omodel.HQty, omodel.HPrice, omodel.HPrice_New, omodel.HPrice_H, omodel.HPrice_L, omodel.HMoney, omodel.HSumMoney, omodel.HRate, omodel.HFixPrice);
        }
    }
}
