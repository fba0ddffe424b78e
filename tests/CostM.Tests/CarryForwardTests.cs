/*
 * Exercises the wizard that creates fee bills for a new period from the end readings of earlier
 * bills. Seed and Bill write departments, fee items and source bills straight to the database.
 * Made reads a period's bills back, joined to their entries and department numbers. Whole-wizard
 * tests click JZ on the list screen and answer each wizard page in the order it appears with Next,
 * Back, Cancel or field choices. The remaining tests drive the fourth page alone through Step4.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class CarryForwardTests
    {
        /// <summary>
        /// The whole-wizard tests put the source bills in the current year and choose that year, as
        /// a string, in the wizard's year box.
        /// </summary>
        static readonly int Y = DateTime.Today.Year;

        static void Click(Form f, string handler)
        {
            TestUtil.Call(f, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Answers for wizard pages that are only stepped through.
        /// </summary>
        static Action<Form> Next = f => Click(f, "cmdNext_Click");
        static Action<Form> Back = f => Click(f, "cmdBack_Click");

        static void Seed()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, '01', '一车间'), (2, '02', '二车间'), (3, '03', '三车间'), (4, '04', '四车间')");
            TestUtil.Exec("insert into Gy_FeeItem (HItemID, HNumber, HName) values (1, 'F01', '冷水'), (2, 'F02', '热水')");
        }

        /// <summary>A bill of department dept in year/period, with 冷水 ending at end (price 0.4), and 热水 ending at 60 when two.</summary>
        static void Bill(int id, int dept, int year, int period, double end, bool two = false)
        {
            // Source bills get status 1, maker demo and checker boss. The created bills are
            // expected with maker tester and an empty checker, which tells the two kinds apart.
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HDeptID, HBillStatus, HMaker, HChecker) values (@p0, @p1, '2026-01-01', @p2, @p3, @p4, 1, 'demo', 'boss')",
                id, "OLD" + id, year, period, dept);
            // The 冷水 entry begins at 10, ends at end and has price 0.4; its quantity and money are
            // 0.
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HMissQty, HQty, HPrice, HMoney) values (@p0, 1, 1, 10, @p1, 0, 0, 0.4, 0)", id, end);
            if (two) TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HMissQty, HQty, HPrice, HMoney) values (@p0, 2, 2, 50, 60, 0, 0, 2, 0)", id);
        }

        /// <summary>The bills of year/period with their entries: 业户代码, 单据号, fee item, 开始数值, 结束数值, 单价.</summary>
        static DataTable Made(int year, int period)
        {
            return TestUtil.Query("select d.HNumber, m.HBillNo, m.HBillStatus, m.HMaker, m.HChecker, s.HItemID, s.HBeginQty, s.HEndQty, s.HQty, s.HPrice, s.HMoney from CB_ItemMoneyBillMain m join CB_ItemMoneyBillSub s on s.HInterID=m.HInterID join Gy_Department d on d.HItemID=m.HDeptID where m.HYear=@p0 and m.HPeriod=@p1 order by d.HNumber, s.HEntryID", year, period);
        }

        static string Depts(DataTable t)
        {
            List<string> a = new List<string>();
            // Lists each department number once, in first-seen order. Because Made sorts by
            // department number, the result reads like 01,02,03.
            foreach (DataRow r in t.Rows) if (!a.Contains((string)r[0])) a.Add((string)r[0]);
            return string.Join(",", a);
        }

        /// <summary>Step 4 on its own: lists for the range and period, then 下一步 creates; returns the rows it listed.</summary>
        static int Step4(int roomType, string b, string e, int year, int period)
        {
            // roomType selects the range. 0 takes all departments, 1 takes b to e, and 2 takes
            // only b, as the department-range test shows.
            using (CB_ItemMoneyBillAutoNew4 f = new CB_ItemMoneyBillAutoNew4 { HRoomType = roomType, HBRoomNumber = b, HERoomNumber = e, HYear = year, HPeriod = period })
            {
                f.Show();
                int rows = TestUtil.Get<DataGridView>(f, "grdMain").Rows.Count;
                Click(f, "cmdNext_Click");
                // After 下一步 the page is expected to report HCode 2.
                Assert.Equal(2, f.HCode);
                return rows;
            }
        }

        static CB_ItemMoneyBill_TmpList ShowList()
        {
            CB_ItemMoneyBill_TmpList list = new CB_ItemMoneyBill_TmpList();
            // timer2 is switched off before Show so the list's own timer does not tick during the
            // test.
            TestUtil.Get<Timer>(list, "timer2").Enabled = false;
            list.Show();
            return list;
        }

        [Fact]
        public void WizardCarriesTheEndReadingsIntoNextPeriodBills()
        {
            Seed();
            Bill(1, 1, Y, 10, 130, true);
            Bill(2, 2, Y, 10, 220);
            int listed = -1, listedAgain = -1, shownBills = -1;
            CB_ItemMoneyBill_TmpList list = ShowList();
            // The pages are answered in this order: first page Next; second page year and period
            // 11; third page Next; fourth page counts its rows and creates; the next page goes
            // Back; the fourth page counts again and goes on; the last page counts its bills.
            using (TestUtil.Answer(Next,
                f =>
                {
                    CB_ItemMoneyBillAutoNew2 s2 = (CB_ItemMoneyBillAutoNew2)f;
                    s2.cmbYear.SelectedItem = Y.ToString();
                    s2.cmbPeriod.SelectedItem = "11";
                    Next(f);
                },
                Next,
                f => { listed = TestUtil.Get<DataGridView>(f, "grdMain").Rows.Count; Next(f); },
                Back,
                f => { listedAgain = TestUtil.Get<DataGridView>(f, "grdMain").Rows.Count; Next(f); },
                f => { shownBills = TestUtil.Get<DataGridView>(f, "grdMain").Rows.Count; Next(f); }))
            {
                Click(list, "JZ_Click");
            }
            list.Close();
            // The fourth page lists 3 rows the first time and 0 after Back, once both departments
            // already have a period-11 bill.
            Assert.Equal(new[] { 3, 0, 0 }, new[] { listed, listedAgain, shownBills });
            DataTable t = Made(Y, 11);
            Assert.Equal(3, t.Rows.Count);
            string p = "FY" + Y + "11";
            // Department 01's two entries begin at the previous end readings 130 and 60 and keep
            // their prices 0.4 and 2. Bill numbers are FY, then year and period, then a running
            // number.
            Assert.Equal(new object[] { "01", p + "001", 1, "tester", "", 1, 130m, 0m, 0m, 0.4m, 0m }, t.Rows[0].ItemArray);
            Assert.Equal(new object[] { "01", p + "001", 1, "tester", "", 2, 60m, 0m, 0m, 2m, 0m }, t.Rows[1].ItemArray);
            Assert.Equal(new object[] { "02", p + "002", 220m }, new[] { t.Rows[2][0], t.Rows[2][1], t.Rows[2]["HBeginQty"] });
        }

        [Fact]
        public void BackKeepsTheEntriesAndCancelCreatesNothing()
        {
            Seed();
            Bill(1, 2, Y, 10, 130);
            object[] kept = null;
            CB_ItemMoneyBill_TmpList list = ShowList();
            // After choosing departments 02 to 03 and period 11, Back from the third page returns
            // to the second, whose fields must still hold the choices. The wizard then goes
            // forward again and is cancelled on the fourth page.
            using (TestUtil.Answer(Next,
                f =>
                {
                    CB_ItemMoneyBillAutoNew2 s2 = (CB_ItemMoneyBillAutoNew2)f;
                    s2.rbHDeptAToB.Checked = true;
                    s2.txtHBRoomID.Text = "02";
                    s2.txtHERoomID.Text = "03";
                    s2.cmbYear.SelectedItem = Y.ToString();
                    s2.cmbPeriod.SelectedItem = "11";
                    Next(f);
                },
                Back,
                f =>
                {
                    CB_ItemMoneyBillAutoNew2 s2 = (CB_ItemMoneyBillAutoNew2)f;
                    kept = new object[] { s2.rbHDeptAToB.Checked, s2.txtHBRoomID.Text, s2.txtHERoomID.Text, s2.cmbPeriod.Text };
                    Next(f);
                },
                Next,
                f => Click(f, "cmdCancel_Click")))
            {
                Click(list, "JZ_Click");
            }
            list.Close();
            Assert.Equal(new object[] { true, "02", "03", "11" }, kept);
            // Only the seeded bill is left, so cancelling creates nothing.
            Assert.Single(TestUtil.Query("select * from CB_ItemMoneyBillMain").Rows);
        }

        [Fact]
        public void DepartmentRangeAllFromToAndSingle()
        {
            Seed();
            // Departments 1 to 4 each get a period-10 bill ending at 101 to 104.
            for (int i = 1; i <= 4; i++) Bill(i, i, 2026, 10, 100 + i);
            Step4(1, "02", "03", 2026, 11);
            // All three runs write into period 11. Depts lists each department once, so each
            // assertion shows the union so far.
            Assert.Equal("02,03", Depts(Made(2026, 11)));
            Step4(2, "01", "", 2026, 11);
            Assert.Equal("01,02,03", Depts(Made(2026, 11)));
            Step4(0, "", "", 2026, 11);
            Assert.Equal("01,02,03,04", Depts(Made(2026, 11)));
        }

        [Fact]
        public void JanuaryTakesDecemberOfTheYearBefore()
        {
            Seed();
            Bill(1, 1, 2025, 12, 130);
            Bill(2, 2, 2026, 12, 220);
            // For period 1 the source is period 12 of the year before. Department 2's bill in
            // period 12 of the same year is ignored, so one row is listed and 01's bill begins at
            // 130.
            Assert.Equal(1, Step4(0, "", "", 2026, 1));
            DataTable t = Made(2026, 1);
            Assert.Equal("01", Depts(t));
            Assert.Equal(130m, t.Rows[0]["HBeginQty"]);
        }

        [Fact]
        public void DepartmentWithABillInThePeriodOrWithoutAnEarlierBillIsSkipped()
        {
            Seed();
            Bill(1, 1, 2026, 10, 130);
            Bill(2, 1, 2026, 11, 150);
            Bill(3, 3, 2026, 10, 300);
            // Department 1 already has OLD2 in period 11, and departments 2 and 4 have no bills.
            // Only department 3 is listed, and its new bill begins at its period-10 end of 300.
            Assert.Equal(1, Step4(0, "", "", 2026, 11));
            DataTable t = Made(2026, 11);
            Assert.Equal("01,03", Depts(t));
            Assert.Equal(new object[] { "OLD2", 300m }, new[] { t.Rows[0]["HBillNo"], t.Rows[1]["HBeginQty"] });
        }
    }
}
