using System;
using System.Data;
using System.Windows.Forms;

namespace Pub_Class
{
    // 合计表格: 由 issue 3 完成
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        public void BuildTotalCols(string[] sCols) { }
        public void SetGridsum() { }
        public void Total() { }
    }
}
