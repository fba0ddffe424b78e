/*
 * Grid and export helpers for the list windows: a column lookup by name, a picker for the columns
 * worth totalling, and an Excel writer. Fun_IsNumber is the single numeric test; it chooses total
 * columns from a DataSet schema and decides which grid cells are written to Excel as numbers.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 公共函数: 按列名找列, 合计列, 导出Excel
    /// </summary>
    public static class Gy_BaseFun
    {
        //期间列, 不合计
        private static readonly string[] aPeriodCols = { "年", "月", "HYear", "HPeriod", "年度", "期间" };

        /// <summary>
        /// 得到列位置(列名不分大小写), 没有时返回-1
        /// </summary>
        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            for (int i = 0; i < grd.Columns.Count; i++)
            {
                // The first match wins, so if two column names differ only by case, the earlier
                // index is returned.
                if (string.Equals(grd.Columns[i].Name, sCol, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>
        /// 合计列: 数值列, 除去ID列(列名以id结尾)和期间列, 返回"a,b,c"
        /// </summary>
        public static string GetTotalCols(DataSet ds)
        {
            // Example: columns HYear int, HQty double, HDeptID long and HName string give "HQty",
            // because HYear is a period column, HDeptID ends in id and HName is not numeric. With
            // no match the result is an empty string; only the first table is read.
            return string.Join(",", ds.Tables[0].Columns.Cast<DataColumn>()
                .Where(c => Fun_IsNumber(c.DataType)
                    && !c.ColumnName.EndsWith("id", StringComparison.OrdinalIgnoreCase)
                    && !aPeriodCols.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase))
                .Select(c => c.ColumnName));
        }

        private static bool Fun_IsNumber(Type t)
        {
            // Boolean, Char, DateTime, String, DBNull and Object codes fall through to false;
            // nullable types report Object, so they do not count as numbers.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 导出Excel: 表格的可见列(按显示顺序), 第一行为列标题, 写到 ExportDir 目录下的 标题.xls
        /// </summary>
        public static void DataToExcel(string sTitle, DataGridView grd)
        {
            DataGridViewColumn[] aCols = grd.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            HSSFWorkbook oBook = new HSSFWorkbook();
            ISheet oSheet = oBook.CreateSheet(WorkbookUtil.CreateSafeSheetName(sTitle));
            IRow oRow = oSheet.CreateRow(0);
            for (int j = 0; j < aCols.Length; j++)
            {
                oRow.CreateCell(j).SetCellValue(aCols[j].HeaderText);
            }
            for (int i = 0; i < grd.Rows.Count; i++)
            {
                oRow = oSheet.CreateRow(i + 1);
                for (int j = 0; j < aCols.Length; j++)
                {
                    object oValue = grd.Rows[i].Cells[aCols[j].Index].Value;
                    // A DBNull cell has type DBNull and takes the text branch. Decimal values are
                    // converted to double because the cell stores doubles.
                    if (oValue != null && Fun_IsNumber(oValue.GetType()))
                        oRow.CreateCell(j).SetCellValue(Convert.ToDouble(oValue));
                    else
                        oRow.CreateCell(j).SetCellValue(ClsPub.isStrNull(grd.Rows[i].Cells[aCols[j].Index].FormattedValue));
                }
            }
            // If ExportDir is a rooted path, Path.Combine drops the base directory; a relative
            // path goes under the program folder. FileMode.Create overwrites an earlier export
            // with the same title.
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ExportDir"]);
            string sFile = Path.Combine(sDir, sTitle + ".xls");
            try
            {
                Directory.CreateDirectory(sDir);
                using (FileStream fs = new FileStream(sFile, FileMode.Create))
                {
                    oBook.Write(fs);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("导出失败: " + e.Message, "提示");
                return;
            }
            MessageBox.Show("已导出到: " + sFile, "提示");
        }
    }
}
