using System;
using System.Data;
using System.Windows.Forms;

namespace DBUtility
{
    // 列表公共函数: 由 issue 3 完成 (initGridRpt, GetGrid: issue 7)
    public static class Xt_BaseBillFun
    {
        public static void initGridList(DataGridView grd, string sModName) { }
        public static void initGridRpt(DataGridView grd, string sModName) { }
        public static int Fun_GetCol(string sCol, DataGridView grd) { return Gy_BaseFun.Fun_GetCol(sCol, grd); }
        public static void Sub_SQLWhere(ref string sWhere) { }
        public static void CancelFrozenCol(DataGridView grd) { }
        public static void DisplayGrid(DataGridView grd, string sModName, string sHComplete, int iFrozenCol) { }
        public static void GetGrid(DataGridView grd, string sModName) { }
        public static void SaveGrid(DataGridView grd, string sModName) { }
        public static void DefaultGridView(DataGridView grd, string sModName) { }
        public static void GraphLine(DataGridView grd, int colMainID, int colSubID, string sHComplete, ref long lBillCount) { }
        public static void GraphicsGrid(DataGridView grd) { }
    }
}
