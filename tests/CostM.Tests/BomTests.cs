/*
 * Drives the BOM cost screens end to end through Windows Forms. Each test seeds a two-level bill
 * of materials with its period costs, then opens a screen with BOM, year and period arguments and
 * runs it under Application.Run. Assertions are queued as steps on a WinForms timer. The timer
 * waits until the screen's own timers are off and no wait window is open, so each step sees a
 * finished query. Dialogs and child screens are handled by answer callbacks given to
 * TestUtil.Answer. Exceptions from a step or from the UI thread are collected and rethrown once
 * the message loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class BomTests
    {
        /// <summary>
        /// Shared by Steps and Run. A failing step or a UI-thread exception is added here, and Run
        /// rethrows the first one after Application.Run returns. xUnit builds a new instance for
        /// each test, so the list starts empty every time.
        /// </summary>
        readonly List<Exception> errors = new List<Exception>();

        // 成品甲(101): BOM 1 = 半成品乙(102) ×1 + 原料丙(103) ×2; 半成品乙: BOM 2 = 原料丁(104) ×3.
        // Costs in 2026/11: 102 in all four tables, 104 material only; 103 only in 2026/10.
        static void Bom()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Material (HItemID, HNumber, HName) values (101,'P001','成品甲'),(102,'P002','半成品乙'),(103,'M001','原料丙'),(104,'M002','原料丁')");
            TestUtil.Exec("insert into ICBOM (FInterID, FItemID) values (1,101),(2,102)");
            TestUtil.Exec("insert into ICBOMChild (FInterID, FEntryID, FItemID, FQty) values (1,1,102,1),(1,2,103,2),(2,1,104,3)");
            // Periods 10 and 11 have HEndFlag 1 and period 12 has 0.
            // DrillDown_TakesTheLatestClosedPeriod relies on this: from period 10 it expects the
            // child screen on period 11.
            TestUtil.Exec("insert into Xt_AccountPeriod (HYear, HPeriod, HBeginDate, HEndFlag) values (2026,10,'2026-10-01',1),(2026,11,'2026-11-01',1),(2026,12,'2026-12-01',0)");
            // All costs are for department 1. Item 103's only cost is in period 10, so in period
            // 11 its row shows zeros.
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,102,50),(2026,11,1,104,30),(2026,10,1,103,40)");
            TestUtil.Exec("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,102,20)");
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,102,15)");
            TestUtil.Exec("insert into CB_EntrustMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,102,5)");
        }

        /// <summary>
        /// The bom value is passed as HMaterID and is the ICBOM FInterID, not the item id. For
        /// example, 1 opens the BOM of item 101, and the drill-down tests read back 2 for the BOM
        /// of 102.
        /// </summary>
        static Form Open(string screen, long bom, int year, int period)
        {
            return Program.Fun_CreateForm(new[] { "CostM." + screen, "HMaterID=" + bom, "HYear=" + year, "HPeriod=" + period });
        }

        static DataGridView Grid(Form f, string name)
        {
            return TestUtil.Get<DataGridView>(f, name);
        }

        // One row as "物料代码 用量 材料成本 费用成本 工资成本 委外成本".
        static string Row(Form f, int i)
        {
            DataGridViewRow r = Grid(f, "grdMain").Rows[i];
            // Each cost cell goes through ClsPub.isDoule before printing, so the expected strings
            // are written as plain numbers such as "P002 1 50 20 15 5".
            return r.Cells["物料代码"].Value + " " + string.Join(" ", new[] { "用量", "材料成本", "费用成本", "工资成本", "委外成本" }
                .Select(c => Pub_Class.ClsPub.isDoule(r.Cells[c].Value).ToString()));
        }

        static string Summary(Form f)
        {
            // Joins the first two cells of every grdItem row as name=value with semicolons. The
            // fifth pair, index 4, is the 合计 total that some tests split out.
            return string.Join(";", Grid(f, "grdItem").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
        }

        static void DoubleClick(Form f, int row)
        {
            // Calls the private handler directly with the 物料代码 column index. Row -1 is the header
            // row, which the old-BOM test double-clicks before row 0.
            TestUtil.Call(f, "grdMain_CellDoubleClick", null, new DataGridViewCellEventArgs(Grid(f, "grdMain").Columns["物料代码"].Index, row));
        }

        // Runs each step once the screen's own query has run (timer2 and timer1 off, the wait window
        // closed: the query pumps messages while it runs), then closes the screen.
        void Steps(Form f, params Action[] steps)
        {
            Queue<Action> q = new Queue<Action>(steps);
            // This timer runs on the same UI thread as the screen, so every step runs between the
            // screen's own events.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The screen's query runs from timer1 and timer2 and pumps messages under an
                // Xt_Wait window. A step that ran earlier would see an empty or half-filled grid.
                if (TestUtil.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled || TestUtil.Get<System.Windows.Forms.Timer>(f, "timer2").Enabled
                    || Application.OpenForms.OfType<DBUtility.Xt_Wait>().Any()) return;
                // Stopping before the step keeps the tick from re-entering while the step pumps
                // messages, for example when a double-click shows a child screen.
                t.Stop();
                // With no steps left the screen is closed. For the top screen this ends
                // Application.Run in Run; for a child screen it returns control to the parent.
                if (q.Count == 0) { t.Dispose(); f.Close(); return; }
                // After a failure the remaining steps are dropped, so the next tick closes the
                // screen and Run rethrows the failure instead of waiting forever.
                try { q.Dequeue()(); } catch (Exception ex) { errors.Add(ex); q.Clear(); }
                // Restarting after the step makes the next step wait again for any query the step
                // started, such as cx_Click.
                t.Start();
            };
            t.Start();
        }

        // Shows the screen with Application.Run and the person answering its dialogs.
        List<string> Run(Form f, Action<Form>[] answers, params Action[] steps)
        {
            // Exceptions thrown in WinForms handlers during Application.Run arrive on
            // ThreadException. The handler is removed afterwards so it does not reach later tests.
            ThreadExceptionEventHandler h = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += h;
            Steps(f, steps);
            List<string> seen;
            using (TestUtil.Person p = TestUtil.Answer(answers))
            {
                Application.Run(f);
                // Seen is read inside the using block, before the Person is disposed.
                seen = p.Seen;
            }
            Application.ThreadException -= h;
            if (errors.Count > 0) throw new Exception("in the screen", errors[0]);
            return seen;
        }

        [Fact]
        public void Start_ShowsRowsAndSummary()
        {
            Bom();
            Form f = Open("CB_BOMCostEntry", 1, 2026, 11);
            List<string> seen = Run(f, new Action<Form>[0], () =>
            {
                // BOM 1 has two children. The totals come from item 102 alone, 50+20+15+5 = 90,
                // because 103 has no costs in period 11.
                Assert.Equal(2, Grid(f, "grdMain").Rows.Count);
                Assert.Equal("P002 1 50 20 15 5", Row(f, 0));
                Assert.Equal("原料丙", Grid(f, "grdMain").Rows[1].Cells["物料名称"].Value);
                Assert.Equal("材料成本=50;费用成本=20;工资成本=15;委外成本=5;合计=90", Summary(f));
            });
            Assert.Empty(seen);
        }

        [Fact]
        public void Query_ShowsCostsAddedSince()
        {
            Bom();
            Form f = Open("CB_BOMCostEntry", 1, 2026, 11);
            Run(f, new Action<Form>[0], () =>
            {
                // The cost is inserted after the first query, so only the query started by
                // cx_Click can show it; the next step waits for that query.
                TestUtil.Exec("insert into CB_EntrustMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,103,7)");
                TestUtil.Call(f, "cx_Click", null, EventArgs.Empty);
            }, () =>
            {
                Assert.Equal("M001 2 0 0 0 7", Row(f, 1));
                TestUtil.Exec("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,11,1,103,3)");
                // Pressing Enter on the form is expected to query again, like cx_Click.
                TestUtil.Call(f, "CB_BOMCostEntry_KeyUp", null, new KeyEventArgs(Keys.Enter));
            }, () =>
            {
                Assert.Equal("M001 2 0 3 0 7", Row(f, 1));
                // The totals take in both new rows: 费用 20+3 = 23, 委外 5+7 = 12, and 合计 90+3+7 =
                // 100.
                Assert.Equal("材料成本=50;费用成本=23;工资成本=15;委外成本=12;合计=100", Summary(f));
            });
        }

        [Fact]
        public void DoubleClick_OpensTheChildBom()
        {
            Bom();
            Form f = Open("CB_BOMCostEntry", 1, 2026, 11);
            string child = "";
            // Receives the child screen that the double-click opens. It records the child's
            // parameters and queues a step on it, and that step closes the child when it is done.
            Action<Form> look = c =>
            {
                CB_BOMCostEntry b = (CB_BOMCostEntry)c;
                child = b.HMaterID + " " + b.HYear + "/" + b.HPeriod;
                Steps(c, () => child += " " + Grid(c, "grdMain").Rows.Count + " " + Row(c, 0) + " " + Summary(c));
            };
            Run(f, new[] { look }, () => DoubleClick(f, 0));
            // Child BOM 2 stays on period 11 and has one row: item 104 with quantity 3 and
            // material cost 30.
            Assert.Equal("2 2026/11 1 M002 3 30 0 0 0 材料成本=30;费用成本=0;工资成本=0;委外成本=0;合计=30", child);
        }

        [Fact]
        public void OldBom_DrillDownKeepsItsYearAndPeriod()
        {
            Bom();
            // Period-12 costs are added because the old-BOM screen is opened on period 12, whose
            // HEndFlag is 0.
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026,12,1,102,60),(2026,12,1,104,8)");
            Form f = Open("CB_OldBOMCostEntry", 1, 2026, 12);
            string child = "";
            Action<Form> look = c =>
            {
                CB_OldBOMCostEntry b = (CB_OldBOMCostEntry)c;
                child = b.HMaterID + " " + b.HYear + "/" + b.HPeriod;
                Steps(c, () => child += " " + Row(c, 0));
            };
            Run(f, new[] { look }, () =>
            {
                Assert.Equal("历史BOM成本分析", f.Text);
                Assert.Equal("P002 1 60 0 0 0", Row(f, 0));
                Assert.Equal("合计=60", Summary(f).Split(';')[4]);
                DoubleClick(f, -1);
                DoubleClick(f, 0);
            });
            // Unlike the current screen, the old screen's child keeps the parent's period 12 and
            // shows 104's period-12 material cost of 8.
            Assert.Equal("2 2026/12 M002 3 8 0 0 0", child);
        }

        [Fact]
        public void SaveAndDefaultColumnWidths_Run()
        {
            Bom();
            Form f = Open("CB_BOMCostEntry", 1, 2026, 11);
            Run(f, new Action<Form>[0], () =>
            {
                // Only checks that the save and default-width handlers run without an exception
                // reaching Run.
                TestUtil.Call(f, "bclk_Click", null, EventArgs.Empty);
                TestUtil.Call(f, "mrlk_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void ChildWithoutCosts_GivesZero()
        {
            Bom();
            Form f = Open("CB_OldBOMCostEntry", 1, 2026, 11);
            Run(f, new Action<Form>[0], () =>
            {
                // Item 103 has material cost only in period 10, so all four of its costs are 0 in
                // period 11 and the total stays 90.
                Assert.Equal("M001 2 0 0 0 0", Row(f, 1));
                Assert.Equal("合计=90", Summary(f).Split(';')[4]);
            });
        }

        [Fact]
        public void ChildWithoutBom_OpensNothing()
        {
            Bom();
            Form f = Open("CB_BOMCostEntry", 1, 2026, 11);
            bool opened = false;
            // Row 1 is item 103, which has no ICBOM record. If a screen did open, the answer would
            // set opened and close it.
            Run(f, new Action<Form>[] { c => { opened = true; Steps(c); } }, () => DoubleClick(f, 1));
            Assert.False(opened);
        }

        [Fact]
        public void DrillDown_TakesTheLatestClosedPeriod()
        {
            Bom();
            // Adds an open later period and a closed earlier one. The child opened from period 10
            // should land on period 11, the latest period with HEndFlag 1.
            TestUtil.Exec("insert into Xt_AccountPeriod (HYear, HPeriod, HBeginDate, HEndFlag) values (2027,1,'2027-01-01',0),(2025,12,'2025-12-01',1)");
            Form f = Open("CB_BOMCostEntry", 1, 2026, 10);
            string child = "";
            Run(f, new Action<Form>[] { c => { child = ((CB_BOMCostEntry)c).HYear + "/" + ((CB_BOMCostEntry)c).HPeriod; Steps(c); } }, () => DoubleClick(f, 0));
            Assert.Equal("2026/11", child);
        }
    }
}
