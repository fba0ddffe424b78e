using System;
using System.Data;
using System.Windows.Forms;

namespace BLL
{
    // 报表明细填充: 由 issue 4 完成
    public static class Utility
    {
        public static void FillRecordToReport(grproLib.GridppReport Report, DataGridView grdMain, DataGridView grdPrint, int iCol) { }
    }
}
