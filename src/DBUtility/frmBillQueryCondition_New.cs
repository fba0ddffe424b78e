/*
 * Builds a filter for a view. Load fills the column choices from the view's schema, the user
 * enters rows of column, operator and value, and OK joins them into SqlStr and sets Tag to "OK"
 * before closing. Cancel leaves Tag empty, so a caller can check Tag before reading SqlStr,
 * txtFrozenCol and cmbHComplete.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 查询条件: 视图的列, 比较符, 值; 确定后 SqlStr = Select * from 视图 Where 1=1 and 列 比较 '值' ..., Tag = "OK"
    /// </summary>
    public partial class frmBillQueryCondition_New : Form
    {
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";

        public frmBillQueryCondition_New()
        {
            InitializeComponent();
            cmbHComplete.SelectedIndex = 0;
            Tag = "";
        }

        //列名: 视图的列
        private void frmBillQueryCondition_New_Load(object sender, EventArgs e)
        {
            // where 1=0 returns no rows but the full column schema, which is all the field list
            // needs.
            DataSet ds = new ClsCN().RunProcReturn("select * from " + ViewName + " where 1=0", ViewName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("读取列名失败: " + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            foreach (DataColumn oCol in ds.Tables[0].Columns) colField.Items.Add(oCol.ColumnName);
        }

        //like: 包含该值 ('%值%')
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited; without it, that cell's typed value
            // would be missed.
            grdCondition.EndEdit();
            string sql = "Select * from " + ViewName + " Where 1=1";
            foreach (DataGridViewRow oRow in grdCondition.Rows)
            {
                string sCol = ClsPub.isStrNull(oRow.Cells[colField.Index].Value);
                if (sCol.Length == 0) continue;
                string sCompare = ClsPub.isStrNull(oRow.Cells[colCompare.Index].Value);
                if (sCompare.Length == 0) sCompare = "=";
                string sValue = Convert.ToString(oRow.Cells[colValue.Index].Value).Replace("'", "''");
                if (sCompare == "like") sValue = "%" + sValue + "%";
                // Every value is quoted as text with single quotes doubled: HName like a'b becomes
                // " and HName like '%a''b%'", and HQty > 5 becomes " and HQty > '5'".
                sql += " and " + sCol + " " + sCompare + " '" + sValue + "'";
            }
            SqlStr = sql;
            Tag = "OK";
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdRestore_Click(object sender, EventArgs e)
        {
            grdCondition.Rows.Clear();
        }
    }
}
