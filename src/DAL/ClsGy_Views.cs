namespace DAL
{
    public class ClsBaseItemModel
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
    // 由 issue 5 完成
    public class ClsGy_Department_View
    {
        public ClsBaseItemModel omodel = new ClsBaseItemModel();
        public bool GetInfoByName(string sName) { return false; }
    }
    // 由 issue 5 完成
    public class ClsGy_Material_View
    {
        public ClsBaseItemModel omodel = new ClsBaseItemModel();
        public bool GetInfoByName(string sName) { return false; }
    }
    // 由 issue 5 完成
    public class ClsGy_Process_View
    {
        public ClsBaseItemModel omodel = new ClsBaseItemModel();
        public bool GetInfoByName(string sName) { return false; }
    }
}
