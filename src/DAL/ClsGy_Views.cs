/*
 * Looks up a base record by its exact name in a table chosen by the subclass, copying its ID,
 * number and name into the shared omodel. The protected constructor fixes the table, so only the
 * subclasses below decide which table is read.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsBaseItemModel
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }

    /// <summary>
    /// 基础资料(部门, 物料, 工序): 按名称取资料, 找到时填 omodel 并返回 true
    /// </summary>
    public class ClsGy_BaseView
    {
        public ClsBaseItemModel omodel = new ClsBaseItemModel();
        private readonly string sTable;

        protected ClsGy_BaseView(string sTable)
        {
            this.sTable = sTable;
        }

        public bool GetInfoByName(string sName)
        {
            // When several rows share the name, ordering by HItemID makes the lowest ID win. On no
            // match omodel keeps its previous values, so a caller reusing one object must check
            // the result before reading it.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HItemID, HNumber, HName from " + sTable + " where HName=@p0 order by HItemID", sTable, sName);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            omodel.HItemID = ClsPub.isLong(dr["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(dr["HNumber"]);
            omodel.HName = ClsPub.isStrNull(dr["HName"]);
            return true;
        }
    }

    public class ClsGy_Department_View : ClsGy_BaseView
    {
        public ClsGy_Department_View() : base("Gy_Department") { }
    }

    public class ClsGy_Material_View : ClsGy_BaseView
    {
        public ClsGy_Material_View() : base("Gy_Material") { }
    }

    public class ClsGy_Process_View : ClsGy_BaseView
    {
        public ClsGy_Process_View() : base("Gy_Process") { }
    }
}
