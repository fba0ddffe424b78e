/*
 * Copies grid rows into the report's detail recordset, one record for each row whose iCol cell is
 * not empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    public static class Utility
    {
        /// <summary>
        /// 把表格的行填入报表明细, 按列名对应明细字段
        /// </summary>
        // grdPrint: 列表中隐藏的打印表格, 从未填数, 不读; iCol: 该列有值的行才是明细(列表为0即hmainid, 费用明细列表为HMaterID)
        public static void FillRecordToReport(grproLib.GridppReport Report, DataGridView grdMain, DataGridView grdPrint, int iCol)
        {
            grproLib.IGRRecordset oRs = Report.DetailGrid.Recordset;
            foreach (DataGridViewRow oRow in grdMain.Rows)
            {
                // Skips rows that have no value in the key column, such as blank rows.
                if (ClsPub.isStrNull(oRow.Cells[iCol].Value) == "") continue;
                oRs.Append();
                foreach (DataGridViewColumn oCol in grdMain.Columns)
                {
                    // Grid columns and report fields are matched by name; a column with no field
                    // of that name is skipped.
                    grproLib.IGRField oField = oRs.FieldByName(oCol.Name);
                    if (oField != null) oField.AsString = ClsPub.isStrNull(oRow.Cells[oCol.Index].Value);
                }
                // Each Append is closed by a Post once all of the row's fields are set.
                oRs.Post();
            }
        }
    }
}
