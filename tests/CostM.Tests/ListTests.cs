/*
 * Drives the cost list screens through their private click handlers and checks what their grids,
 * labels, saved layouts and export file end up showing. Each test resets the database with Reset,
 * seeds rows, then opens a form with Open, which pumps messages until both start timers have
 * stopped. The modal condition dialog is answered by a callback from Ask, queued through
 * TestUtil.Answer, and Cx clicks the query button while that answer is pending. Grid, Col and
 * Order read the results back for comparison. Each test closes its form at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DBUtility;
using NPOI.HSSF.UserModel;
using Pub_Class;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CostM.Tests
{
    /// <summary>The six list screens' query, refresh, totals, counts, layout, export and department rights.</summary>
    public class ListTests
    {
        /// <summary>
        /// Every test starts from an empty database plus two departments. The second name is stored
        /// as A'B, so quote doubling in condition SQL is exercised, and the first name is the value
        /// the filtering tests match on.
        /// </summary>
        static void Reset()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, '01', '一部'), (2, '02', 'A''B')");
        }

        /// <summary>Shows a screen and lets its start timers run (timer2 opens the condition dialog on two screens).</summary>
        static T Open<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            // Without idling, assertions could run before timer1 or timer2 had fired, so the grid
            // or dialog would not yet be in its start state.
            Idle(f);
            return f;
        }

        /// <summary>
        /// Pumps the message loop in 10 ms slices until both timer1 and timer2 are disabled, so it
        /// relies on each start timer switching itself off after firing. The 10-second stopwatch
        /// cap stops a timer that stays enabled from hanging the run; the test then continues and
        /// its assertions decide.
        /// </summary>
        static void Idle(Form f)
        {
            Timer t1 = TestUtil.Get<Timer>(f, "timer1"), t2 = TestUtil.Get<Timer>(f, "timer2");
            Stopwatch w = Stopwatch.StartNew();
            while ((t1.Enabled || t2.Enabled) && w.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A person fills the condition dialog (column, comparison, value triples) and confirms.</summary>
        static Action<Form> Ask(string frozen, params string[] c)
        {
            // The callback adds one condition row per triple, so c needs a multiple of three
            // entries; a partial triple would index past the end. With no triples it confirms an
            // empty condition, which the ConditionSql test shows becomes a bare "Where 1=1".
            return f =>
            {
                DataGridView g = TestUtil.Get<DataGridView>(f, "grdCondition");
                for (int i = 0; i < c.Length; i += 3) g.Rows.Add(c[i], c[i + 1], c[i + 2]);
                ((frmBillQueryCondition_New)f).txtFrozenCol.Text = frozen;
                TestUtil.Call(f, "cmdOK_Click", null, EventArgs.Empty);
            };
        }

        static void Cx(Form f, Action<Form> person)
        {
            // The using ties person to this one click, so the dialog shown by cx_Click is the one
            // it answers.
            using (TestUtil.Answer(person)) TestUtil.Call(f, "cx_Click", null, EventArgs.Empty);
        }

        static DataGridView Grid(Form f, string name = "grdMain")
        {
            return TestUtil.Get<DataGridView>(f, name);
        }

        static double[] Col(DataGridView g, string col)
        {
            // Yields one number per grid row in row order, so tests can compare both the values
            // and their order as arrays.
            return g.Rows.Cast<DataGridViewRow>().Select(r => ClsPub.isDoule(r.Cells[col].Value)).ToArray();
        }

        static string[] Order(DataGridView g)
        {
            // Sorts by DisplayIndex instead of collection order, because setting DisplayIndex
            // changes what the user sees without moving the column within Columns.
            return g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
        }

        [Fact]
        public void Query_ShowsTheRowsOfEachCondition_CancelKeepsTheList()
        {
            Reset();
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HQty, HMoney) values (2024,2,1,1,1,10), (2024,1,1,1,1,20), (2024,1,2,1,1,30)");
            CB_AccMateOutPriceList f = Open<CB_AccMateOutPriceList>();
            DataGridView g = Grid(f);
            // Opening the screen alone loads no rows; rows appear only after a confirmed query.
            Assert.Equal(0, g.Rows.Count);
            // Filtering 业户 = 一部 keeps the two HDeptID 1 rows (money 20 and 10) and drops
            // department 2's 30. The expected order 20, 10 puts period 1 ahead of period 2.
            Cx(f, Ask("2", "业户", "=", "一部"));
            Assert.Equal(new double[] { 20, 10 }, Col(g, "金额"));
            // A frozen count of "2" freezes the first two visible columns, here 年 and 月.
            Assert.Equal(new[] { "年", "月" }, g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Frozen).Select(c => c.Name));
            // Cancelling leaves the dialog Tag empty, and the grid keeps the two rows of the
            // earlier query instead of being cleared.
            Cx(f, d => TestUtil.Call(d, "cmdCancel_Click", null, EventArgs.Empty));
            Assert.Equal("", f.frmCondition.Tag);
            Assert.Equal(2, g.Rows.Count);
            f.Close();
        }

        [Fact]
        public void Refresh_ShowsRowsAddedSince()
        {
            Reset();
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2024,1,1,1,5)");
            CB_PayMoneyCostList f = Open<CB_PayMoneyCostList>();
            Cx(f, Ask("0"));
            Assert.Equal(1, Grid(f).Rows.Count);
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2024,2,2,1,7)");
            // sx_Click reruns the last confirmed condition without reopening the dialog, so the
            // row inserted after the first query shows up. Idle lets any timer the refresh starts
            // finish before the grid is read.
            TestUtil.Call(f, "sx_Click", null, EventArgs.Empty);
            Idle(f);
            Assert.Equal(new double[] { 5, 7 }, Col(Grid(f), "金额"));
            f.Close();
        }

        [Fact]
        public void Totals_StandUnderTheirColumns_AndAreEmptyForAnEmptyResult()
        {
            Reset();
            TestUtil.Exec("insert into CB_EntrustMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HQty, HMoney) values (2024,1,1,1,2,12.5), (2024,1,2,1,3,30)");
            CB_EntrustMoneyCostList f = Open<CB_EntrustMoneyCostList>();
            Cx(f, Ask("0"));
            DataGridView g = Grid(f), s = Grid(f, "grdSum");
            // The sum grid's single row totals each summed column: 12.5 + 30 = 42.5 in 金额 and 2 +
            // 3 = 5 in 数量. A column that is not summed, such as 年, stays null.
            Assert.Equal(42.5, ClsPub.isDoule(s.Rows[0].Cells["金额"].Value));
            Assert.Equal(5.0, ClsPub.isDoule(s.Rows[0].Cells["数量"].Value));
            Assert.Null(s.Rows[0].Cells["年"].Value);
            // A width change on a main-grid column must reach the same-named sum column, and the
            // display positions must match, so each total stays under its column.
            g.Columns["金额"].Width = 140;
            Assert.Equal(140, s.Columns["金额"].Width);
            Assert.Equal(g.Columns["金额"].DisplayIndex, s.Columns["金额"].DisplayIndex);
            // A condition no row meets (金额 > 100) must empty both grids rather than leave a stale
            // totals row.
            Cx(f, Ask("0", "金额", ">", "100"));
            Assert.Equal(0, g.Rows.Count);
            Assert.Equal(0, s.Rows.Count);
            f.Close();
        }

        [Fact]
        public void Counts_BillsAreDistinctHMainIDs_AndEachRunsLastRowIsMarked()
        {
            Reset();
            TestUtil.Exec("insert into Gy_FeeItem (HItemID, HNumber, HName) values (1,'F01','a'), (2,'F02','b'), (3,'F03','c'), (4,'F04','d')");
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HYear, HPeriod, HDeptID) values (1,'B1',2024,1,1), (2,'B2',2024,1,1)");
            // Bill 1 has three entries and bill 2 has one, so the labels should report 2 distinct
            // bills and 4 records.
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HMoney) values (1,1,1,1), (1,2,2,2), (1,3,4,3), (2,1,3,4)");
            CB_ItemMoneyBill_TmpList f;
            // This screen opens its condition dialog from a start timer, so the answer must
            // already be queued when Open runs.
            using (TestUtil.Answer(Ask("0"))) f = Open<CB_ItemMoneyBill_TmpList>();
            // The expected 1, 2, 4, 3 matches ordering by fee item. Item 3 (money 4, bill 2) comes
            // before item 4 (money 3, bill 1).
            Assert.Equal(new double[] { 1, 2, 4, 3 }, Col(Grid(f), "金额"));
            Assert.Equal("查询出 2 张单据", TestUtil.Get<Label>(f, "lbldj").Text);
            Assert.Equal("共有 4 条记录", TestUtil.Get<Label>(f, "lbljl").Text);
            // Runs of the same bill in row order are rows 0–1 (bill 1), row 2 (bill 2) and row 3
            // (bill 1). The last row of each run carries "BillEnd", so only row 0 has no tag.
            Assert.Equal(new object[] { null, "BillEnd", "BillEnd", "BillEnd" }, Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
            // Repainting after the tags are set runs the grid's paint path; it only has to
            // complete without throwing.
            Grid(f).Refresh();
            f.Close();
        }

        [Fact]
        public void Layout_SavedWidthsAndOrderReturnAfterARestart_DefaultDropsThem()
        {
            Reset();
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HYear, HPeriod, HDeptID) values (1,'B1',2024,1,1)");
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HMoney) values (1,1,1,1)");
            CB_ItemMoneyBill_TmpList f;
            using (TestUtil.Answer(Ask("0"))) f = Open<CB_ItemMoneyBill_TmpList>();
            Grid(f).Columns["业户"].Width = 155;
            // Moving 金额 to display position 0 places it among the first three columns, which is
            // checked before saving.
            Grid(f).Columns["金额"].DisplayIndex = 0;
            string[] order = Order(Grid(f));
            Assert.True(Array.IndexOf(order, "金额") < 3);
            // bclk_Click stores the widths and order in Xt_GridView. The form is then closed and
            // reopened, so the values must come back from that table rather than from the live
            // grid.
            TestUtil.Call(f, "bclk_Click", null, EventArgs.Empty);
            f.Close();
            using (TestUtil.Answer(Ask("0"))) f = Open<CB_ItemMoneyBill_TmpList>();
            DataGridView g = Grid(f);
            Assert.Equal(155, g.Columns["业户"].Width);
            Assert.Equal(order, Order(g));
            // mrlk_Click restores the default layout. It must empty Xt_GridView, put the display
            // order back to Columns order and drop the 155 width.
            TestUtil.Call(f, "mrlk_Click", null, EventArgs.Empty);
            Assert.Equal(0, TestUtil.Query("select * from Xt_GridView").Rows.Count);
            Assert.Equal(g.Columns.Cast<DataGridViewColumn>().Select(c => c.Name), Order(g));
            Assert.NotEqual(155, g.Columns["业户"].Width);
            f.Close();
        }

        [Fact]
        public void Export_WritesTheShownGridToExportDir()
        {
            Reset();
            TestUtil.Exec("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HRate, HMoney) values (2024,1,1,1,0.5,8), (2024,1,2,1,0.5,9)");
            CB_ItemMoneyCostList f = Open<CB_ItemMoneyCostList>();
            Cx(f, Ask("0"));
            DataGridView g = Grid(f);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "export", f.Text + ".xls");
            // The old file is deleted first, so the checks read this run's export and not a
            // leftover.
            File.Delete(file);
            // The export shows exactly one message box, answered OK, and its text must contain the
            // file path.
            using (TestUtil.Person p = TestUtil.Answer(TestUtil.Reply(DialogResult.OK)))
            {
                TestUtil.Call(f, "dc_Click", null, EventArgs.Empty);
                Assert.Contains(file, p.Seen.Single());
            }
            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sh = new HSSFWorkbook(fs).GetSheetAt(0);
                // The sheet's header row must list the visible columns' header texts in display
                // order.
                string[] heads = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
                Assert.Equal(heads, sh.GetRow(0).Cells.Select(c => c.StringCellValue));
                // LastRowNum is zero-based, so 2 means the header plus two data rows. Row 2 is the
                // department 2 row with money 9.
                Assert.Equal(2, sh.LastRowNum);
                Assert.Equal(9, sh.GetRow(2).GetCell(Array.IndexOf(heads, "金额")).NumericCellValue);
            }
            f.Close();
        }

        [Fact]
        public void DeptRights_LimitedUserSeesOnlyHisDepartments_OthersSeeAll()
        {
            Reset();
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2024,1,1,1,5), (2024,1,2,1,7)");
            TestUtil.Exec("insert into Gy_UserDeptRight (HUserName, HDeptID) values ('tester', 1)");
            string s = "";
            // Because the current user has a Gy_UserDeptRight row, Sub_SQLWhere appends an HDeptID
            // filter listing that user's departments.
            Xt_BaseBillFun.Sub_SQLWhere(ref s);
            Assert.Equal(" and HDeptID in (1)", s);
            CB_PayMoneyCostList f = Open<CB_PayMoneyCostList>();
            Cx(f, Ask("0"));
            Assert.Equal(new double[] { 5 }, Col(Grid(f), "金额"));
            // A user with no rights rows gets no department filter, so the refresh returns both
            // departments' rows, 5 and 7.
            ClsPub.CurUserName = "other";
            TestUtil.Call(f, "sx_Click", null, EventArgs.Empty);
            Idle(f);
            Assert.Equal(new double[] { 5, 7 }, Col(Grid(f), "金额"));
            f.Close();
        }

        [Fact]
        public void ConditionValueEndingInABackslash_ReturnsItsRows()
        {
            Reset();
            // The name is passed as parameter @p0, so the trailing backslash is stored as-is. The
            // condition value ends the same way and must still match it.
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (3, '03', @p0)", "三部\\");
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HQty, HMoney) values (2024,1,3,1,1,10), (2024,1,1,1,1,20)");
            CB_AccMateOutPriceList f = Open<CB_AccMateOutPriceList>();
            Cx(f, Ask("0", "业户", "=", "三部\\"));
            Assert.Equal(new double[] { 10 }, Col(Grid(f), "金额"));
            f.Close();
        }

        [Fact]
        public void ConditionSql_QuotesDoubled_ChineseColumns_RestoreClears()
        {
            Reset();
            TestUtil.Exec("insert into CB_EntrustMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2024,1,2,1,12.5), (2024,1,2,1,5), (2024,1,1,1,20)");
            frmBillQueryCondition_New d = new frmBillQueryCondition_New { ViewName = "h_v_CB_EntrustMoneyCostList" };
            d.Show();
            DataGridView g = Grid(d, "grdCondition");
            g.Rows.Add("业户", "=", "A'B");
            g.Rows.Add("金额", ">=", "10");
            g.Rows.Add("业户代码", "like", "2");
            TestUtil.Call(d, "cmdOK_Click", null, EventArgs.Empty);
            Assert.Equal("OK", d.Tag);
            // Each row becomes " and column op value" after the fixed "Where 1=1". The quote in
            // A'B is doubled, numbers are quoted as well, and like wraps the value in %…%.
            Assert.Equal("Select * from h_v_CB_EntrustMoneyCostList Where 1=1 and 业户 = 'A''B' and 金额 >= '10' and 业户代码 like '%2%'", d.SqlStr);
            // Only department 2 (number 02, containing 2) passes the like test. Of its rows, only
            // 12.5 also passes 金额 >= 10, so exactly one row is returned.
            Assert.Equal(12.5, ClsPub.isDoule(TestUtil.Query(d.SqlStr).Rows.Cast<System.Data.DataRow>().Single()["金额"]));
            d = new frmBillQueryCondition_New { ViewName = "h_v_CB_EntrustMoneyCostList" };
            d.Show();
            Grid(d, "grdCondition").Rows.Add("业户", "=", "一部");
            // cmdRestore_Click clears the entered condition rows, so confirming afterwards yields
            // only the base clause.
            TestUtil.Call(d, "cmdRestore_Click", null, EventArgs.Empty);
            TestUtil.Call(d, "cmdOK_Click", null, EventArgs.Empty);
            Assert.Equal("Select * from h_v_CB_EntrustMoneyCostList Where 1=1", d.SqlStr);
        }
    }
}
