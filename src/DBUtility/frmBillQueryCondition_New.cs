using System;
using System.Data;
using System.Windows.Forms;

namespace DBUtility
{
    // 查询条件窗口: 由 issue 3 完成
    public class frmBillQueryCondition_New : Form
    {
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";
        public TextBox txtFrozenCol = new TextBox();
        public ComboBox cmbHComplete = new ComboBox();
        public frmBillQueryCondition_New() { Tag = ""; }
    }
}
