/*
 * Checks the print, preview and print-setup handlers of the fee bill, payment and BOM screens by
 * reading the text pages they write to the print folder next to the test binaries. Bills resets
 * the database, deletes that folder and seeds two fee bills. List creates a screen by name, stops
 * its start timers, points its condition dialog at a whole view and calls Display, so rows load
 * without answering a dialog. Run adds one handler click with the template dialog answered, then
 * returns every page file sorted by name. Field and Rows pick named lines and tab-separated detail
 * lines out of a page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// Pages are collected from this folder, so Bills deletes it to keep pages from an earlier
        /// test out of the results.
        /// </summary>
        static readonly string PrintDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");

        /// <summary>Two fee bills: FY001 (冷水, 热水, 空调 and 物业费) and FY002 (冷水, 热水).</summary>
        static void Bills()
        {
            TestUtil.Reset();
            if (Directory.Exists(PrintDir)) Directory.Delete(PrintDir, true);
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, 'A101', '一号铺'), (2, 'A102', '二号铺')");
            TestUtil.Exec("insert into Gy_FeeItem (HItemID, HNumber, HName) values (1, '01', '冷水'), (2, '02', '热水'), (3, '03', '空调'), (4, '04', '物业费')");
            // FY001 has four entries and FY002 has two, six detail lines in all.
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HDeptID, HMaker) values " +
                "(1, 'FY001', '2026-01-31', 2026, 1, 1, 'tester'), (2, 'FY002', '2026-01-31', 2026, 1, 2, 'tester')");
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HQty, HPrice, HMoney) values " +
                "(1, 1, 1, 100, 110, 10, 3.05, 30.5), (1, 2, 2, 20, 22, 2, 6, 12), (1, 3, 3, 0, 5, 5, 1.45, 7.25), (1, 4, 4, 0, 0, 1, 100, 100), " +
                "(2, 1, 1, 200, 204, 4, 2.5, 10), (2, 2, 2, 50, 51, 1, 5, 5)");
        }

        /// <summary>A list shown with the rows of its view, its timers stopped.</summary>
        static Form List(string screen, string view)
        {
            Form f = Program.Fun_CreateForm(new[] { screen });
            // Timers are stopped before Show, so the screen does not open its own condition
            // dialog. Rows come from the SqlStr set next instead.
            StopTimers(f);
            f.Show();
            TestUtil.Get<DBUtility.frmBillQueryCondition_New>(f, "frmCondition").SqlStr = "Select * from " + view + " Where 1=1";
            TestUtil.Call(f, "Display");
            return f;
        }

        /// <summary>Clicks a print handler of a list over the two bills, the template dialog answered; the pages written.</summary>
        static string[][] Run(string screen, string view, string handler, Action<Form> answer)
        {
            Bills();
            Form f = List(screen, view);
            using (TestUtil.Answer(answer)) Click(f, handler);
            f.Close();
            return Pages();
        }

        static readonly Action<Form> OK = t => Click(t, "cmdOK_Click");

        static void StopTimers(Form f)
        {
            foreach (string t in new[] { "timer1", "timer2" }) TestUtil.Get<Timer>(f, t).Enabled = false;
        }

        static void Click(Form f, string handler)
        {
            TestUtil.Call(f, handler, null, EventArgs.Empty);
        }

        static string[][] Pages()
        {
            // Sorting by file name fixes page order. A missing folder means nothing was written,
            // and the result is no pages.
            return Directory.Exists(PrintDir) ? Directory.GetFiles(PrintDir).OrderBy(s => s).Select(File.ReadAllLines).ToArray() : new string[0][];
        }

        static string Field(string[] page, string name)
        {
            // Fields are "name: value" lines. Single fails the test if a field is missing or
            // repeated.
            return page.Single(l => l.StartsWith(name + ": ")).Substring(name.Length + 2);
        }

        /// <summary>Detail rows: the lines after the column header line.</summary>
        static string[] Rows(string[] page, string header)
        {
            // Every line after the first one starting with header counts as a detail row.
            return page.SkipWhile(l => !l.StartsWith(header)).Skip(1).ToArray();
        }

        [Fact]
        public void PreviewGivesOnePagePerBillWithItsReadingsAndSum()
        {
            string[][] pages = Run("CostM.CB_ItemMoneyBillList", "h_v_CB_ItemMoneyBillList", "yl_Click", OK);
            Assert.Equal(2, pages.Length);
            // Pages are found by their 业户 field, because page order follows file names rather than
            // bills.
            string[] p1 = pages.Single(p => Field(p, "业户") == "一号铺"), p2 = pages.Single(p => Field(p, "业户") == "二号铺");
            Assert.Equal("预览: 1802", p1[0]);
            // FY001's 冷水 readings come from its first entry (100 to 110). 49.75 equals 30.50 +
            // 12.00 + 7.25, the amounts of its first three entries, and 大写金额 carries that same
            // value.
            Assert.Equal(new[] { "A101", "100.0000", "110.0000", "30.50", "12.00", "7.25", "49.75", "肆拾玖元柒角伍分" },
                new[] { "业户编号", "冷水开始数值", "冷水结束数值", "冷水金额", "热水金额", "空调金额", "小写金额", "大写金额" }.Select(n => Field(p1, n)));
            // FY002 has no 空调 entry, so that field is empty. Its 10 + 5 is written as 15 without
            // decimals.
            Assert.Equal(new[] { "A102", "204.0000", "5.00", "", "15", "壹拾伍元整" }, new[] { "业户编号", "冷水结束数值", "热水金额", "空调金额", "小写金额", "大写金额" }.Select(n => Field(p2, n)));
            // A page's detail section holds all six entries of both bills. The 物业费 entry has
            // quantity 1, and price and money 100.
            Assert.Equal(6, Rows(p1, "单据号\t").Length);
            Assert.Contains("FY001\t一号铺\t物业费\t0.0000\t0.0000\t0.0000\t1.0000\t100.000000\t100.00", Rows(p1, "单据号\t"));
        }

        [Fact]
        public void PayCostPreviewWritesTheAmountInWords()
        {
            Bills();
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDate, HDeptID, HMaterID, HProcID, HQty, HPrice, HMoney) values (2026, 1, '2026-01-31', 1, 0, 0, 10, 1.5, 15)");
            Form f = List("CostM.CB_PayMoneyCostList", "h_v_CB_PayMoneyCostList");
            using (TestUtil.Answer(OK)) Click(f, "yl_Click");
            f.Close();
            string[] page = Pages().Single();
            // The page's amount fields read 零元整 and 0, not the 15 of the seeded cost row.
            Assert.Equal(new[] { "A101", "零元整", "0" }, new[] { "业户编号", "大写金额", "小写金额" }.Select(n => Field(page, n)));
        }

        [Fact]
        public void PrintGivesOnePageWithTheFieldsAndTheGridRows()
        {
            // Printing writes a single page for the whole list, with 小写金额 empty and all six detail
            // rows.
            string[] page = Run("CostM.CB_ItemMoneyBillList", "h_v_CB_ItemMoneyBillList", "dy_Click", OK).Single();
            Assert.Equal("打印: 1802", page[0]);
            Assert.Equal("", Field(page, "小写金额"));
            Assert.Equal(6, Rows(page, "单据号\t").Length);
        }

        [Fact]
        public void PreviewInTheFeeDetailListGivesOnePageWithTheGridRows()
        {
            string[] rows = Rows(Run("CostM.CB_ItemMoneyBill_TmpList", "h_v_CB_ItemMoneyBill_TmpList", "yl_Click", OK).Single(), "单据号\t");
            Assert.Equal(6, rows.Length);
            // The last of the six lines is FY002's 热水 entry, so detail rows follow bill and entry
            // order.
            Assert.StartsWith("FY002\t二号铺\t热水\t50.0000\t51.0000", rows[5]);
        }

        [Fact]
        public void PrintSetupShowsTheTemplatesAndPrintsNothing()
        {
            string[] listed = null;
            // set_Click only shows the template list. The answer records its entries before
            // confirming, and no page file is written.
            Assert.Empty(Run("CostM.CB_ItemMoneyBillList", "h_v_CB_ItemMoneyBillList", "set_Click", t => { listed = TestUtil.Get<ListBox>(t, "lstTmp").Items.Cast<string>().ToArray(); OK(t); }));
            Assert.Equal(new[] { "1802.txt" }, listed);
        }

        [Fact]
        public void CancelInTheTemplateDialogPrintsNothing()
        {
            // Cancelling the template dialog must stop both print and preview before any page is
            // written.
            foreach (string handler in new[] { "dy_Click", "yl_Click" })
                Assert.Empty(Run("CostM.CB_ItemMoneyBillList", "h_v_CB_ItemMoneyBillList", handler, t => Click(t, "cmdCancel_Click")));
        }

        [Theory]
        [InlineData("CostM.CB_BOMCostEntry")]
        [InlineData("CostM.CB_OldBOMCostEntry")]
        public void BomPrintAndPreviewCarryTheGridRows(string screen)
        {
            Bills();
            TestUtil.Exec("insert into Gy_Material (HItemID, HNumber, HName) values (11, 'M11', '面板'), (12, 'M12', '螺钉')");
            TestUtil.Exec("insert into ICBOMChild (FInterID, FEntryID, FItemID, FQty) values (5, 1, 11, 1), (5, 2, 12, 4)");
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2026, 1, 1, 11, 80)");
            // The BOM screens get the BOM, year and period as name=value arguments. Only component
            // 11 has a cost row (80) for that period, so M12 shows 0.00.
            Form f = Program.Fun_CreateForm(new[] { screen, "HMaterID=5", "HYear=2026", "HPeriod=1" });
            StopTimers(f);
            f.Show();
            TestUtil.Call(f, "Display");
            // No answer is queued here: these screens print and preview without a template dialog,
            // one page each, and each first line names the mode and the form.
            Click(f, "dy_Click");
            Click(f, "view_Click");
            f.Close();
            string[][] pages = Pages();
            Assert.Equal(new[] { "打印: " + f.Name, "预览: " + f.Name }, pages.Select(p => p[0]));
            foreach (string[] p in pages)
                Assert.Equal(new[] { "M11\t面板\t1.0000\t80.00\t0.00\t0.00\t0.00", "M12\t螺钉\t4.0000\t0.00\t0.00\t0.00\t0.00" }, Rows(p, "物料代码\t"));
        }
    }
}
