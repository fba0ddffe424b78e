using System;

namespace DAL
{
    public class ClsCB_PayMoneyCostModel
    {
        public long HYear;
        public long HPeriod;
        public string HBillType = "";
        public DateTime HDate;
        public string HRemark = "";
        public long HDeptID;
        public long HMaterID;
        public long HProcID;
        public double HFixPrice;
        public double HQty;
        public double HPrice;
        public double HPrice_New;
        public double HPrice_H;
        public double HPrice_L;
        public double HMoney;
        public double HSumMoney;
        public double HRate;
    }
    // 由 issue 5 完成
    public class ClsCB_PayMoneyCost_D
    {
        public ClsCB_PayMoneyCostModel omodel = new ClsCB_PayMoneyCostModel();
        public bool AddBill(ref string sReturn) { return false; }
    }
}
