/*
 * Grid helpers for list and report windows. DisplayGrid hides ID columns, calls GetGrid to apply
 * this user's saved widths and order from Xt_GridView, then freezes leading columns. SaveGrid and
 * DefaultGridView rewrite or delete those rows, keyed by module name and ClsPub.CurUserName.
 * GraphLine tags each bill's last row once the rows are loaded, and GraphicsGrid hooks the handler
 * that draws a line under tagged rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 列表公共函数: 表格样式, 部门权限, 冻结列, 列宽/列顺序的保存(表Xt_GridView), 单据分隔线
    /// sHComplete (查询条件的"分单显示"): 是 = 按单据分组显示, 单据之间画线, 列头不排序(排序会打散单据)
    /// </summary>
    public static class Xt_BaseBillFun
    {
        /// <summary>
        /// List and report grids share every setting except selection mode: whole rows here, single
        /// cells in initGridRpt.
        /// </summary>
        public static void initGridList(DataGridView grd, string sModName)
        {
            Sub_InitGrid(grd, DataGridViewSelectionMode.FullRowSelect);
        }

        public static void initGridRpt(DataGridView grd, string sModName)
        {
            Sub_InitGrid(grd, DataGridViewSelectionMode.CellSelect);
        }

        private static void Sub_InitGrid(DataGridView grd, DataGridViewSelectionMode oMode)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.AllowUserToOrderColumns = true;
            grd.SelectionMode = oMode;
            grd.RowHeadersWidth = 24;
        }

        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            return Gy_BaseFun.Fun_GetCol(sCol, grd);
        }

        /// <summary>
        /// 部门权限: 当前用户在Gy_UserDeptRight中有记录时, 追加 and HDeptID in (...)
        /// </summary>
        public static void Sub_SQLWhere(ref string sWhere)
        {
            DataSet ds = new ClsCN().RunProcReturn("select HDeptID from Gy_UserDeptRight where HUserName=@p0", "Gy_UserDeptRight", ClsPub.CurUserName);
            if (ds == null || ds.Tables[0].Rows.Count == 0) return;
            // Example: rows 3 and 5 append " and HDeptID in (3,5)". With no rows, or a failed
            // query, sWhere stays as it was, so the caller's query must already contain a where
            // clause and an HDeptID column.
            sWhere += " and HDeptID in (" + string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => ClsPub.isLong(r[0]))) + ")";
        }

        public static void CancelFrozenCol(DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns) oCol.Frozen = false;
        }

        /// <summary>
        /// 显示: 隐藏ID列, 套用保存的列宽列顺序, 冻结前iFrozenCol个可见列
        /// </summary>
        public static void DisplayGrid(DataGridView grd, string sModName, string sHComplete, int iFrozenCol)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Every name ending in id, in any case, is hidden; this is the same test
                // GetTotalCols uses. GetGrid afterwards changes widths and order but not
                // visibility.
                oCol.Visible = !oCol.Name.EndsWith("id", StringComparison.OrdinalIgnoreCase);
                oCol.SortMode = sHComplete == "是" ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            }
            GetGrid(grd, sModName);
            List<DataGridViewColumn> aCols = Fun_Ordered(grd);
            // Example: display order AID, B, C, D with iFrozenCol 2 picks B and C, so AID, B and C
            // are frozen, the hidden column included. Zero or less freezes nothing. Columns frozen
            // earlier stay frozen here.
            DataGridViewColumn oLast = aCols.Where(c => c.Visible).Take(iFrozenCol).LastOrDefault();
            if (oLast == null) return;
            foreach (DataGridViewColumn oCol in aCols.Take(aCols.IndexOf(oLast) + 1)) oCol.Frozen = true;
        }

        private static List<DataGridViewColumn> Fun_Ordered(DataGridView grd)
        {
            return grd.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
        }

        /// <summary>
        /// 按aCols的顺序排列列: 依次移到最后 (Mono设DisplayIndex遇同值不挪动别的列, 移到最后在两边都准确)
        /// </summary>
        private static void Sub_SetColOrder(DataGridView grd, IEnumerable<DataGridViewColumn> aCols)
        {
            int n = grd.Columns.Count;
            // The sequence is copied first because it may be computed from DisplayIndex, which the
            // moves change. Example: X, Y, Z ordered as Z, X, Y: moving Z gives X, Y, Z; moving X
            // gives Y, Z, X; moving Y gives Z, X, Y.
            foreach (DataGridViewColumn oCol in aCols.ToList())
            {
                oCol.DisplayIndex = n - 1;
                if (oCol.DisplayIndex != n - 1) oCol.DisplayIndex = n;
            }
        }

        /// <summary>
        /// 套用本窗体(本用户)保存的列宽和列顺序; 没有保存时自动列宽
        /// </summary>
        public static void GetGrid(DataGridView grd, string sModName)
        {
            DataSet ds = new ClsCN().RunProcReturn("select HColName, HWidth from Xt_GridView where HModName=@p0 and HUserName=@p1 order by HIndex", "Xt_GridView", sModName, ClsPub.CurUserName);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                grd.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                return;
            }
            List<DataGridViewColumn> aSaved = new List<DataGridViewColumn>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Saved names that no longer match a column are skipped. A saved width below a
                // column's MinimumWidth is raised to that minimum.
                int i = Fun_GetCol(ClsPub.isStrNull(r["HColName"]), grd);
                if (i < 0) continue;
                grd.Columns[i].Width = Math.Max(ClsPub.isInt(r["HWidth"]), grd.Columns[i].MinimumWidth);
                aSaved.Add(grd.Columns[i]);
            }
            // Saved columns come first in HIndex order; the rest follow in their current relative
            // display order.
            Sub_SetColOrder(grd, aSaved.Concat(Fun_Ordered(grd).Except(aSaved)));
        }

        /// <summary>
        /// 保存列宽: 当前各列的宽度和显示顺序
        /// </summary>
        public static void SaveGrid(DataGridView grd, string sModName)
        {
            ClsCN oCn = new ClsCN();
            List<object> aValue = new List<object>();
            List<string> aRow = new List<string>();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                int p = aValue.Count;
                // Each column takes five consecutive parameters, so column k uses @p(5k) to
                // @p(5k+4); three columns send @p0 to @p14 in one multi-row insert. Hidden columns
                // are saved too, and HIndex stores DisplayIndex.
                aRow.Add(string.Format("(@p{0},@p{1},@p{2},@p{3},@p{4})", p, p + 1, p + 2, p + 3, p + 4));
                aValue.AddRange(new object[] { sModName, ClsPub.CurUserName, oCol.Name, oCol.DisplayIndex, oCol.Width });
            }
            // If the delete fails, the insert is skipped. With no columns, only the delete runs.
            if (!Fun_DeleteGrid(oCn, sModName) || (aRow.Count > 0
                && !oCn.RunProc("insert into Xt_GridView (HModName, HUserName, HColName, HIndex, HWidth) values " + string.Join(",", aRow), aValue.ToArray())))
            {
                MessageBox.Show("保存列宽失败: " + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 默认列宽: 删除保存的列宽, 恢复原列顺序并自动列宽
        /// </summary>
        public static void DefaultGridView(DataGridView grd, string sModName)
        {
            if (!Fun_DeleteGrid(new ClsCN(), sModName))
            {
                MessageBox.Show("恢复默认列宽失败: " + ClsPub.sExeReturnInfo, "提示");
            }
            CancelFrozenCol(grd);
            // grd.Columns enumerates in Index order, which is the order the columns were added, so
            // this restores that order. The grid is reset even if the delete failed.
            Sub_SetColOrder(grd, grd.Columns.Cast<DataGridViewColumn>());
            grd.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        private static bool Fun_DeleteGrid(ClsCN oCn, string sModName)
        {
            return oCn.RunProc("delete from Xt_GridView where HModName=@p0 and HUserName=@p1", sModName, ClsPub.CurUserName);
        }

        /// <summary>
        /// 单据数 = 不同hmainid的个数; sHComplete为"是"时标记每段hmainid相同的连续行的最后一行(行Tag), GraphicsGrid在其下画线
        /// </summary>
        public static void GraphLine(DataGridView grd, int colMainID, int colSubID, string sHComplete, ref long lBillCount)
        {
            lBillCount = 0;
            if (colMainID < 0) return;
            HashSet<object> oBills = new HashSet<object>();
            for (int i = 0; i < grd.Rows.Count; i++)
            {
                object oMain = grd.Rows[i].Cells[colMainID].Value;
                oBills.Add(oMain);
                // Example: hmainid 1, 1, 2, 1 tags rows 2, 3 and 4 but counts 2 bills, because the
                // count is of distinct values while the tags mark each run. Equals compares boxed
                // values by value, and null cells count as one bill.
                bool bLast = i == grd.Rows.Count - 1 || !Equals(grd.Rows[i + 1].Cells[colMainID].Value, oMain);
                // Any other sHComplete clears the tags, so a view that was grouped earlier loses
                // its lines. A negative colMainID returns earlier and leaves the old tags in
                // place.
                grd.Rows[i].Tag = bLast && sHComplete == "是" ? "BillEnd" : null;
            }
            lBillCount = oBills.Count;
            grd.Invalidate();
        }

        /// <summary>
        /// 单据分隔线 (表格的Paint中调用): 挂上行绘制事件, 在GraphLine标记的行的下沿画线
        /// </summary>
        public static void GraphicsGrid(DataGridView grd)
        {
            // Removing the handler before adding it keeps a single handler even though this runs
            // on every Paint.
            grd.RowPostPaint -= Sub_PaintBillEnd;
            grd.RowPostPaint += Sub_PaintBillEnd;
        }

        private static void Sub_PaintBillEnd(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            if ((grd.Rows[e.RowIndex].Tag as string) != "BillEnd") return;
            using (Pen oPen = new Pen(Color.RoyalBlue, 2))
            {
                // The 2-pixel line lies along the row's bottom edge, one pixel up so it stays
                // inside the row bounds.
                e.Graphics.DrawLine(oPen, e.RowBounds.Left, e.RowBounds.Bottom - 1, e.RowBounds.Right, e.RowBounds.Bottom - 1);
            }
        }
    }
}
