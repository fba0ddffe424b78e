namespace DAL
{
    public class ClsCB_ItemMoneyBillMain
    {
        public long HInterID;
        public long HBillStatus;
        public string HChecker = "";
        public string HCloseMan = "";
        public string HDeleteMan = "";
    }
    // 费用单: 由 issue 6 完成
    public class ClsCB_ItemMoneyBill
    {
        public ClsCB_ItemMoneyBillMain omodel = new ClsCB_ItemMoneyBillMain();
        public bool ShowBill(long lID, ref string sReturn) { return false; }
        public bool DeleteBill(long lID, ref string sReturn) { return false; }
        public bool CheckBill(long lID, ref string sReturn) { return false; }
        public bool AbandonCheck(long lID, ref string sReturn) { return false; }
        public bool CheckBill_Tmp(long lID, ref string sReturn) { return false; }
        public bool AbandonCheck_Tmp(long lID, ref string sReturn) { return false; }
    }
}
