/*
 * Drives the expense bill list, its detail list and the bill form against a freshly reset
 * database, the way a user would. Each test calls Seed first, since Seed resets the tables, then
 * adds bills and rights for the user tester, opens a list, fills its grid from a view and selects
 * rows. Click handlers are invoked by name, and the handlers given to TestUtil.Answer reply to
 * what opens. Each test then checks the messages collected in Seen and the rows left in the
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class BillTests
    {
        /// <summary>
        /// Department and fee item ids 1 and 2 are what bills and combo boxes refer to: department
        /// 2 is 二车间 and fee item 1 is 冷水.
        /// </summary>
        static void Seed()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, '01', '一车间'), (2, '02', '二车间')");
            TestUtil.Exec("insert into Gy_FeeItem (HItemID, HNumber, HName) values (1, 'F01', '冷水'), (2, 'F02', '热水')");
        }

        static void AddBill(int id, string checker = "", int status = 1)
        {
            // The bill number is a fixed prefix plus the id in three digits, so bill 1 ends in
            // 001, as the tests expect. An empty checker means unchecked, and status 2 puts a bill
            // in a state where deletion is refused.
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HDeptID, HBillStatus, HMaker, HChecker) values (@p0, @p1, '2026-11-30', 2026, 11, 1, @p2, 'demo', @p3)",
                id, "FY202611" + id.ToString("000"), status, checker);
            // The single entry follows the form's rule: qty = end − begin + missing = 130 − 100 +
            // 0 = 30, and money = 30 × 0.4 = 12.
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HMissQty, HQty, HPrice, HMoney) values (@p0, 1, 1, 100, 130, 0, 30, 0.4, 12)", id);
        }

        static void Right(string right)
        {
            // Security_Log looks up exactly this user and right pair, so each granted right counts
            // separately.
            TestUtil.Exec("insert into Gy_UserRight (HUserName, HRightName) values ('tester', @p0)", right);
        }

        /// <summary>Shows a list without its condition dialog and fills its grid from the view.</summary>
        static T ShowList<T>(string view) where T : Form, new()
        {
            T list = new T();
            TestUtil.Get<Timer>(list, "timer2").Enabled = false;
            list.Show();
            Fill(list, view);
            return list;
        }

        static void Fill(Form list, string view)
        {
            // Every row of the view is selected by giving the form's condition object this SqlStr
            // before Display runs.
            TestUtil.Get<DBUtility.frmBillQueryCondition_New>(list, "frmCondition").SqlStr = "Select * from " + view + " Where 1=1";
            TestUtil.Call(list, "Display");
        }

        static DataGridView Grid(Form f)
        {
            return TestUtil.Get<DataGridView>(f, "grdMain");
        }

        static void Pick(Form list, params int[] rows)
        {
            DataGridView g = Grid(list);
            g.ClearSelection();
            // The current cell is placed on the first picked row for handlers that act on the
            // current row; ClearSelection drops rows picked earlier. rows must not be empty.
            g.CurrentCell = g.Rows[rows[0]].Cells[0];
            foreach (int i in rows) g.Rows[i].Selected = true;
        }

        static void Click(Form f, string handler)
        {
            TestUtil.Call(f, handler, null, EventArgs.Empty);
        }

        static void Entry(DataGridView g, object item, double begin, double end, double miss, double price)
        {
            // Only the inputs are set; HQty and HMoney are left for the form to compute.
            DataGridViewRow r = g.Rows[g.Rows.Add()];
            r.Cells["HItemID"].Value = item;
            r.Cells["HBeginQty"].Value = begin;
            r.Cells["HEndQty"].Value = end;
            r.Cells["HMissQty"].Value = miss;
            r.Cells["HPrice"].Value = price;
        }

        /// <summary>The person fills the bill form, then clicks 保存 and 退出 once the timer's turn is over (so the save message can be answered).</summary>
        static Action<Form> SaveAndExit(Action<Form> fill)
        {
            return f =>
            {
                fill(f);
                f.BeginInvoke((Action)(() => { Click(f, "bc_Click"); Click(f, "tc_Click"); }));
            };
        }

        static DataTable Bills()
        {
            // Rows are ordered by id, so row i holds bill i + 1.
            return TestUtil.Query("select * from CB_ItemMoneyBillMain order by HInterID");
        }

        [Fact]
        public void NewBillIsSavedAndAppearsAfterRefresh()
        {
            Seed();
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            string no = null;
            int rows = -1;
            using (var p = TestUtil.Answer(SaveAndExit(f =>
            {
                rows = Grid(f).Rows.Count;
                no = TestUtil.Get<TextBox>(f, "txtHBillNo").Text;
                TestUtil.Get<ComboBox>(f, "cmbHDeptID").SelectedValue = 2;
                Entry(Grid(f), "冷水", 100, 130, 0, 0.4);
                Entry(Grid(f), "热水", 50, 60, 1, 2);
            }), TestUtil.Reply(DialogResult.OK)))
            {
                Click(list, "xz_Click");
                Assert.Equal(new[] { "保存成功!" }, p.Seen);
            }
            Assert.Equal(1, rows);
            // A new bill number is FY, the current year and month, and 001 for the first bill.
            Assert.Equal("FY" + DateTime.Today.ToString("yyyyMM") + "001", no);
            DataTable t = Bills();
            Assert.Single(t.Rows);
            Assert.Equal(new object[] { no, 2, 1, "tester", "" }, new[] { t.Rows[0]["HBillNo"], t.Rows[0]["HDeptID"], t.Rows[0]["HBillStatus"], t.Rows[0]["HMaker"], t.Rows[0]["HChecker"] });
            // sx_Click and a tick of timer1 reload the list, and its two rows are the two entries
            // of the saved bill.
            Click(list, "sx_Click");
            Click(list, "timer1_Tick");
            Assert.Equal(2, Grid(list).Rows.Count);
            Assert.Equal("二车间", Grid(list).Rows[0].Cells["业户"].Value);
            list.Close();
        }

        [Fact]
        public void OpenedBillIsEditedAndListAsksToRefresh()
        {
            Seed();
            AddBill(1);
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            Pick(list, 0);
            object[] shown = null;
            using (var p = TestUtil.Answer(SaveAndExit(f =>
            {
                DataGridView g = Grid(f);
                shown = new[] { TestUtil.Get<TextBox>(f, "txtHBillNo").Text, TestUtil.Get<ComboBox>(f, "cmbHDeptID").SelectedValue, g.Rows[0].Cells["HQty"].Value };
                g.Rows[0].Cells["HEndQty"].Value = 140.0;
            }), TestUtil.Reply(DialogResult.OK), TestUtil.Reply(DialogResult.Cancel)))
            {
                Click(list, "dj_Click");
                Assert.Equal(new[] { "保存成功!", "单据列表已经发生变化,是否刷新" }, p.Seen);
            }
            Assert.Equal(new object[] { "FY202611001", 1, 30.0 }, shown);
            DataTable t = TestUtil.Query("select HEndQty, HQty, HMoney from CB_ItemMoneyBillSub where HInterID=1");
            // Setting the end quantity to 140 recomputes qty as 140 − 100 + 0 = 40 and money as 40
            // × 0.4 = 16, and saving writes both to the entry row.
            Assert.Equal(new object[] { 140m, 40m, 16m }, new[] { t.Rows[0][0], t.Rows[0][1], t.Rows[0][2] });
            Assert.Single(Bills().Rows);
            list.Close();
        }

        [Fact]
        public void UncheckedBillIsDeletedAfterConfirmation()
        {
            Seed();
            AddBill(1);
            Right("CB_ItemMoneyBill_Delete");
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            Pick(list, 0);
            using (var p = TestUtil.Answer(TestUtil.Reply(DialogResult.OK)))
            {
                Click(list, "sc_Click");
                Assert.Equal(new[] { "确定要删除当前单据？" }, p.Seen);
            }
            // Deletion removes the bill's entries along with its main row, and the grid drops the
            // row.
            Assert.Empty(Bills().Rows);
            Assert.Empty(TestUtil.Query("select * from CB_ItemMoneyBillSub").Rows);
            Assert.Equal(0, Grid(list).Rows.Count);
            list.Close();
        }

        [Fact]
        public void DeleteIsRefusedWithoutTheRightOrForCheckedOrClosedBill()
        {
            Seed();
            AddBill(1, "boss");
            AddBill(2, "", 2);
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            using (var p = TestUtil.Answer())
            {
                Pick(list, 0);
                Click(list, "sc_Click");
                Assert.Contains("没有权限: CB_ItemMoneyBill_Delete", p.Seen[0]);
                Right("CB_ItemMoneyBill_Delete");
                // With the right granted, row 0 and row 1 are each refused for their own state:
                // one bill is checked by boss and the other has status 2.
                Click(list, "sc_Click");
                Pick(list, 1);
                Click(list, "sc_Click");
                Assert.Equal(new[] { "单据当前处于不能删除状态,不能删除！", "单据已经审核,不能删除！" }, p.Seen.Skip(1));
            }
            Assert.Equal(2, Bills().Rows.Count);
            list.Close();
        }

        [Fact]
        public void CheckAndUncheckSetAndClearTheChecker()
        {
            Seed();
            AddBill(1);
            Right("CB_ItemMoneyBill_Check");
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            Pick(list, 0);
            using (var p = TestUtil.Answer())
            {
                Click(list, "sh_Click");
                DataRow r = Bills().Rows[0];
                Assert.Equal("tester", r["HChecker"]);
                // Checking stamps the user and a check date; unchecking clears the checker to an
                // empty string and the date to NULL.
                Assert.NotEqual(DBNull.Value, r["HCheckDate"]);
                Click(list, "sh_Click");
                Click(list, "qsh_Click");
                r = Bills().Rows[0];
                Assert.Equal("", r["HChecker"]);
                Assert.Equal(DBNull.Value, r["HCheckDate"]);
                Assert.Equal(new[] { "审核成功!", "单据已审核!不能再次审核", "反审核成功!" }, p.Seen);
            }
            list.Close();
        }

        [Fact]
        public void CheckIsRefusedWithoutTheRightAndUncheckOfUncheckedBill()
        {
            Seed();
            AddBill(1);
            CB_ItemMoneyBillList list = ShowList<CB_ItemMoneyBillList>("h_v_CB_ItemMoneyBillList");
            Pick(list, 0);
            using (var p = TestUtil.Answer())
            {
                Click(list, "sh_Click");
                Assert.Contains("没有权限: CB_ItemMoneyBill_Check", p.Seen[0]);
                Right("CB_ItemMoneyBill_Check");
                // The check right is granted before qsh_Click, so the refusal that follows is due
                // only to the bill being unchecked.
                Click(list, "qsh_Click");
                Assert.Equal("单据未审核!不需要反审核!", p.Seen[1]);
            }
            Assert.Equal("", Bills().Rows[0]["HChecker"]);
            list.Close();
        }

        [Fact]
        public void DetailListShowsBillReadOnlyAndDeletesWithEditAndDeleteRights()
        {
            Seed();
            AddBill(1);
            CB_ItemMoneyBill_TmpList list = ShowList<CB_ItemMoneyBill_TmpList>("h_v_CB_ItemMoneyBill_TmpList");
            Pick(list, 0);
            object[] shown = null;
            using (var p = TestUtil.Answer(f =>
            {
                // Opened from the detail list, the form is read-only: the grid is locked, the save
                // button and department combo are disabled, and the item cell shows the name 冷水
                // for id 1.
                shown = new object[] { Grid(f).ReadOnly, TestUtil.Get<ToolStripButton>(f, "bc").Enabled, TestUtil.Get<ComboBox>(f, "cmbHDeptID").Enabled, Grid(f).Rows[0].Cells["HItemID"].FormattedValue };
                Click(f, "tc_Click");
            }))
            {
                Click(list, "dj_Click");
                Click(list, "sc_Click");
                Assert.Contains("没有权限: CB_ItemMoneyBill_Edit", p.Seen[0]);
            }
            Assert.Equal(new object[] { true, false, false, "冷水" }, shown);
            Right("CB_ItemMoneyBill_Edit");
            using (var p = TestUtil.Answer())
            {
                // Deleting from the detail list needs the edit right first and then the delete
                // right, so with only edit granted just the delete refusal appears.
                Click(list, "sc_Click");
                Assert.Contains("没有权限: CB_ItemMoneyBill_Delete", Assert.Single(p.Seen));
            }
            Assert.Single(Bills().Rows);
            Right("CB_ItemMoneyBill_Delete");
            using (TestUtil.Answer(TestUtil.Reply(DialogResult.OK))) Click(list, "sc_Click");
            Assert.Empty(Bills().Rows);
            list.Close();
        }

        [Fact]
        public void DetailListChecksAndUnchecksTheSelectedRows()
        {
            Seed();
            AddBill(1);
            AddBill(2);
            CB_ItemMoneyBill_TmpList list = ShowList<CB_ItemMoneyBill_TmpList>("h_v_CB_ItemMoneyBill_TmpList");
            Pick(list, 0, 1);
            using (var p = TestUtil.Answer())
            {
                Click(list, "sh_Click");
                Assert.Contains("没有权限: CB_ItemMoneyBill_Check", p.Seen[0]);
                Assert.Empty(TestUtil.Query("select * from CB_ItemMoneyBillMain where HChecker='tester'").Rows);
                Right("CB_ItemMoneyBill_Check");
                // One click checks both selected bills with a single success message; this list's
                // messages use full-width punctuation, unlike those of the bill list.
                Click(list, "sh_Click");
                Assert.Equal(2, TestUtil.Query("select * from CB_ItemMoneyBillMain where HChecker='tester'").Rows.Count);
                Click(list, "qsh_Click");
                Assert.Equal(new[] { "审核成功！", "反审核成功！" }, p.Seen.Skip(1));
            }
            Assert.Equal(2, TestUtil.Query("select * from CB_ItemMoneyBillMain where HChecker='' and HCheckDate is null").Rows.Count);
            list.Close();
        }

        [Fact]
        public void BatchCheckPassesBillsAlreadyDone_StopsAtAClosedBill()
        {
            Seed();
            AddBill(1);
            // A second entry makes bill 1 span two rows of the detail list, so the list has four
            // rows, the last of them bill 3.
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HMoney) values (1, 2, 2, 5)");
            AddBill(2, "boss");
            AddBill(3);
            TestUtil.Exec("update CB_ItemMoneyBillMain set HDeptID=2, HCloseMan='boss' where HInterID=3");
            Right("CB_ItemMoneyBill_Check");
            CB_ItemMoneyBill_TmpList list = ShowList<CB_ItemMoneyBill_TmpList>("h_v_CB_ItemMoneyBill_TmpList");
            DataGridView g = Grid(list);
            Assert.Equal("3", g.Rows[3].Cells["hmainid"].Value.ToString());
            Pick(list, 0, 1, 2);
            using (var p = TestUtil.Answer())
            {
                // Rows 0 to 2 hold the rows of bills 1 and 2. Bill 2, already checked by boss, is
                // passed over and keeps its checker, and bill 3 is not selected.
                Click(list, "sh_Click");
                Assert.Equal(new[] { "审核成功！" }, p.Seen);
            }
            Assert.Equal(new[] { "tester", "boss", "" }, Bills().Rows.Cast<DataRow>().Select(r => r["HChecker"]));
            Pick(list, 0, 1, 2, 3);
            HashSet<string> done = new HashSet<string>();
            // SelectedRows need not follow row order, so this loop collects the bills whose rows
            // come before bill 3's in it; those are the bills unchecked before the closed bill
            // stops the batch. A row of bill 3 is selected, so the loop ends.
            for (int i = 0; g.SelectedRows[i].Cells["hmainid"].Value.ToString() != "3"; i++)
                done.Add(g.SelectedRows[i].Cells["hmainid"].Value.ToString());
            using (var p = TestUtil.Answer())
            {
                Click(list, "qsh_Click");
                Assert.Equal(new[] { "反审核失败!原因:单据FY202611003已关闭!" }, p.Seen);
            }
            // Unchecking clears any checker, boss included, for the bills handled before the stop;
            // the rest keep theirs, and bill 3 was never checked.
            Assert.Equal(new[] { done.Contains("1") ? "" : "tester", done.Contains("2") ? "" : "boss", "" },
                Bills().Rows.Cast<DataRow>().Select(r => r["HChecker"]));
            list.Close();
        }

        [Fact]
        public void FormComputesQtyAndMoneyAndRefusesIncompleteBills()
        {
            Seed();
            CB_ItemMoneyBill f = new CB_ItemMoneyBill();
            f.Show();
            DataGridView g = Grid(f);
            using (var p = TestUtil.Answer())
            {
                Entry(g, null, 100, 130.5, 1.5, 0.4);
                // qty = 130.5 − 100 + 1.5 = 32 and money = 32 × 0.4 = 12.8, computed as the cells
                // are filled.
                Assert.Equal(32.0, g.Rows[0].Cells["HQty"].Value);
                Assert.Equal(12.8, g.Rows[0].Cells["HMoney"].Value);
                Click(f, "bc_Click");
                TestUtil.Get<ComboBox>(f, "cmbHDeptID").SelectedValue = 1;
                Click(f, "bc_Click");
                // Saving first stops on the missing department, then, with department 1 chosen, on
                // row 1 lacking a fee item, since Entry was given null.
                Assert.Equal(new[] { "请选择业户！", "第1行没有选择费用项目！" }, p.Seen);
            }
            Assert.Empty(Bills().Rows);
            // Neither refused save wrote a bill or marked the form as changed.
            Assert.False(f.BillChange);
            f.Close();
        }
    }
}
