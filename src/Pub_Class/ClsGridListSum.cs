/*
 * Shows the column totals of a list grid in a one-row grid placed under it. BuildTotalCols picks
 * the list columns to sum and empties the sum grid. SetGridsum then rebuilds the sum grid's
 * columns from the list's and adds the single row. Total writes each sum into that row. The calls
 * must run in this order, because Total skips any name the sum grid lacks and writes to row 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 合计表格: 列表(ogrdMain)下方的一行表格(oGridsum), 各合计列的和显示在其列下
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        private List<string> aTotalCols = new List<string>();

        /// <summary>
        /// 设置合计列(列名), 清空原合计
        /// </summary>
        public void BuildTotalCols(string[] sCols)
        {
            aTotalCols = sCols.Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            oGridsum.Columns.Clear();
        }

        /// <summary>
        /// 按列表的列(宽度, 可见, 显示顺序, 冻结)重建合计表格的列, 并与列表同步横向滚动
        /// </summary>
        public void SetGridsum()
        {
            oGridsum.Columns.Clear();
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.AllowUserToAddRows = false;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            // Row header width and each column width are copied so that every sum cell sits under
            // its list column.
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            //按列表的显示顺序加列
            foreach (DataGridViewColumn oMain in ogrdMain.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                DataGridViewTextBoxColumn oCol = new DataGridViewTextBoxColumn();
                oCol.Name = oMain.Name;
                oCol.Width = oMain.Width;
                oCol.Visible = oMain.Visible;
                if (aTotalCols.Contains(oMain.Name)) oCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                oGridsum.Columns.Add(oCol);
                oCol.Frozen = oMain.Frozen;
            }
            oGridsum.Rows.Add();
            oGridsum.CurrentCell = null;
            oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
        }

        /// <summary>
        /// 求和: 每个合计列的和放在合计表格的该列下
        /// </summary>
        public void Total()
        {
            foreach (string sCol in aTotalCols)
            {
                if (!ogrdMain.Columns.Contains(sCol) || !oGridsum.Columns.Contains(sCol)) continue;
                decimal dSum = 0;
                foreach (DataGridViewRow oRow in ogrdMain.Rows)
                {
                    // Each cell goes through isDoule, so null, DBNull or non-numeric text adds 0:
                    // cells "1.5", null and "x" sum to 1.5. A value beyond the decimal range
                    // throws OverflowException at the cast.
                    dSum += (decimal)ClsPub.isDoule(oRow.Cells[sCol].Value);
                }
                oGridsum.Rows[0].Cells[sCol].Value = dSum;
            }
        }
    }
}
