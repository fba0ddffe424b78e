using System;

namespace DAL
{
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
    // 由 issue 5 完成
    public class ClsCB_MaterMoneyCost_D
    {
        public ClsCB_MaterMoneyCostModel omodel = new ClsCB_MaterMoneyCostModel();
        public bool AddBill(ref string sReturn) { return false; }
    }
}
