using System;
using System.Data;
using System.Windows.Forms;

namespace DBUtility
{
    // 公共函数: 由 issue 3 完成
    public static class Gy_BaseFun
    {
        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            for (int i = 0; i < grd.Columns.Count; i++)
            {
                if (string.Equals(grd.Columns[i].Name, sCol, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
        public static string GetTotalCols(DataSet ds) { return ""; }
        public static void DataToExcel(string sTitle, DataGridView grd) { }
    }
}
