/*
 * Checks the material-price accounting that hs_Click starts from the material cost list. Run
 * drives the whole wizard by answering each step form in turn, while Account sets step 4's
 * properties and presses its Next button directly. Rows resets the database and inserts cost rows
 * in the column order given in the comment above it, and SixRows seeds the standard case. Saved
 * reads stored price/money pairs back as a string, and Grid does the same for the step-4 grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class MatePriceTests
    {
        /// <summary>
        /// Every seeded row and every Account call use this same year, so the results do not depend
        /// on the date the tests run.
        /// </summary>
        static readonly int Y = DateTime.Today.Year;

        // 物料 01 甲, 02 乙, 03 丙; 材料成本行 (HInterID, 物料, 年, 月, 数量, 单价, 金额, 最新, 最低, 最高)
        static void Rows(params object[][] rows)
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, 'D1', '一车间')");
            TestUtil.Exec("insert into Gy_Material (HItemID, HNumber, HName) values (1, '01', '甲'), (2, '02', '乙'), (3, '03', '丙')");
            foreach (object[] r in rows)
                TestUtil.Exec("insert into CB_MaterMoneyCost (HInterID, HMaterID, HYear, HPeriod, HQty, HPrice, HMoney, HPrice_New, HPrice_L, HPrice_H, HDeptID)"
                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, 1)", r);
        }

        // 物料01: 本期两行 (数量40, 金额600), 上期一行 (20, 200), 下期一行
        static void SixRows()
        {
            // Rows 1 and 2 are material 01 in period 3 (quantities 10 and 30). Rows 3 and 4 are
            // its periods 2 and 4, and row 5 is material 02 in period 3. Every test checks which
            // of these the pricing may touch.
            Rows(new object[] { 1, 1, Y, 3, 10, 10, 100, 12, 9, 15 }, new object[] { 2, 1, Y, 3, 30, 16.666667, 500, 11, 8, 14 },
                new object[] { 3, 1, Y, 2, 20, 10, 200, 0, 0, 0 }, new object[] { 4, 1, Y, 4, 100, 50, 5000, 0, 0, 0 },
                new object[] { 5, 2, Y, 3, 5, 10, 50, 7, 7, 7 });
        }

        static string Saved(string ids)
        {
            // Price is printed with up to six decimals and no trailing zeros, and money with two
            // places, so 16.666667 and 5000.00 compare exactly. The ids are spliced into the SQL
            // text, so callers pass literal digit lists.
            return string.Join(" ", TestUtil.Query("select HPrice, HMoney from CB_MaterMoneyCost where HInterID in (" + ids + ") order by HInterID")
                .Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0]).ToString("0.######") + "/" + Convert.ToDecimal(r[1]).ToString("0.00")));
        }

        static string Grid(Form f)
        {
            // Reads the DataTable behind the grid's DataView. When a 核算单价 column exists, each
            // entry reads number:old>new; otherwise it reads number:price.
            DataTable t = ((DataView)TestUtil.Get<DataGridView>(f, "grdMain").DataSource).Table;
            return string.Join(" ", t.Rows.Cast<DataRow>().Select(r => r["产品代码"] + ":" + Convert.ToDecimal(r["单价"]).ToString("0.######")
                + (t.Columns.Contains("核算单价") ? ">" + Convert.ToDecimal(r["核算单价"]).ToString("0.######") : "")));
        }

        static Action<Form> Click(string button, Action<Form> set = null)
        {
            return f => { if (set != null) set(f); TestUtil.Call(f, button, null, EventArgs.Empty); };
        }

        static void Run(params Action<Form>[] steps)
        {
            CB_AccMateOutPriceList list = new CB_AccMateOutPriceList();
            list.Show();
            // Each step callback answers the next wizard form in the order the forms appear, so
            // steps is the script for the whole run.
            using (TestUtil.Answer(steps)) TestUtil.Call(list, "hs_Click", null, EventArgs.Empty);
            list.Dispose();
        }

        [Fact]
        public void AccountThroughTheFiveSteps()
        {
            SixRows();
            List<string> seen = new List<string>();
            Run(Click("cmdNext_Click"),
                Click("cmdNext_Click", f => { var s = (CB_AccMateOutPrice2)f; s.rbHMaterOne.Checked = true; s.txtHMaterID.Text = "01"; }),
                Click("cmdNext_Click", f => { var s = (CB_AccMateOutPrice3)f; s.cmbHPeriod.Text = "3"; s.rbHSetType_New.Checked = true; }),
                Click("cmdNext_Click", f => seen.Add(Grid(f))),
                Click("cmdBack_Click", f => seen.Add(Grid(f))),
                Click("cmdCancel_Click", f => seen.Add(Grid(f))));
            // With the newest-price method, rows 1 and 2 take HPrice_New 12 and 11, and money
            // becomes price × quantity: 12 × 10 = 120 and 11 × 30 = 330. Going back from step 5
            // shows those saved prices as the old ones, and the later cancel does not undo the
            // save.
            Assert.Equal(new[] { "01:10>12 01:16.666667>11", "01:12 01:11", "01:12>12 01:11>11" }, seen);
            Assert.Equal("12/120.00 11/330.00 10/200.00 50/5000.00 10/50.00", Saved("1,2,3,4,5"));
        }

        [Fact]
        public void BackKeepsEntriesAndCancelChangesNothing()
        {
            SixRows();
            List<string> seen = new List<string>();
            Run(Click("cmdNext_Click"),
                Click("cmdNext_Click", f => { var s = (CB_AccMateOutPrice2)f; s.rbHMaterAToB.Checked = true; s.txtHBMaterID.Text = "01"; s.txtHEMaterID.Text = "02"; }),
                Click("cmdBack_Click", f => { var s = (CB_AccMateOutPrice3)f; s.cmbHPeriod.Text = "3"; s.rbHSetType_Lower.Checked = true; }),
                Click("cmdBack_Click", f => { var s = (CB_AccMateOutPrice2)f; seen.Add(s.rbHMaterAToB.Checked + s.txtHBMaterID.Text + s.txtHEMaterID.Text); }),
                Click("cmdNext_Click"),
                Click("cmdNext_Click"),
                Click("cmdNext_Click", f => { var s = (CB_AccMateOutPrice3)f; seen.Add(s.cmbHPeriod.Text + s.rbHSetType_Lower.Checked); }),
                Click("cmdBack_Click", f => seen.Add(Grid(f))),
                Click("cmdNext_Click"),
                Click("cmdCancel_Click"));
            // Going back through steps 2 and 1 keeps the range and the period and method entered
            // earlier. Step 4 then lists rows 1, 2 and material 02's row 5 with lowest prices 9, 8
            // and 7. Cancelling from step 4 leaves every row with its seeded price and money.
            Assert.Equal(new[] { "True0102", "3True", "01:10>9 01:16.666667>8 02:10>7" }, seen);
            Assert.Equal("10/100.00 16.666667/500.00 10/200.00 50/5000.00 10/50.00", Saved("1,2,3,4,5"));
        }

        static CB_AccMateOutPrice4 Account(int setType, int materType, string b = "", string e = "")
        {
            // Step 4 reads its inputs from these properties, and the tests check HCode after one
            // Next.
            CB_AccMateOutPrice4 f = new CB_AccMateOutPrice4 { HYear = Y, HPeriod = 3, HSetType = setType, HMaterType = materType, HBMaterNumber = b, HEMaterNumber = e };
            TestUtil.Call(f, "cmdNext_Click", null, EventArgs.Empty);
            return f;
        }

        /// <summary>
        /// Money is price × quantity rounded to cents. Type 1 gives 13.333333 = (100 + 500 + 200) /
        /// (10 + 30 + 20), which is the period's rows plus the previous period's row. Types 2, 3
        /// and 4 copy each row's HPrice_New, HPrice_L and HPrice_H. Type 0 puts 15 on both rows.
        /// </summary>
        [Theory]
        [InlineData(0, "15/150.00 15/450.00")]
        [InlineData(1, "13.333333/133.33 13.333333/400.00")]
        [InlineData(2, "12/120.00 11/330.00")]
        [InlineData(3, "9/90.00 8/240.00")]
        [InlineData(4, "15/150.00 14/420.00")]
        public void EachMethodPricesTheRowsOfThePeriod(int setType, string expected)
        {
            SixRows();
            // Material type 2 with 01 limits the run to material 01, so row 5 (material 02) keeps
            // 10/50.00. Rows in other periods stay unchanged.
            Assert.Equal(2, Account(setType, 2, "01").HCode);
            Assert.Equal(expected, Saved("1,2"));
            Assert.Equal("10/200.00 50/5000.00 10/50.00", Saved("3,4,5"));
        }

        [Theory]
        [InlineData(0, "", "", "2/1.00 2/1.00 2/1.00")]
        [InlineData(1, "01", "02", "2/1.00 2/1.00 1/1.00")]
        [InlineData(2, "03", "", "1/1.00 1/1.00 2/1.00")]
        public void RangeByMaterialNumber(int materType, string b, string e, string expected)
        {
            // Each row has quantity 0.5 and newest price 2, so a priced row reads 2/1.00 and an
            // untouched one 1/1.00. Type 0 prices all materials, type 1 the range from b to e, and
            // type 2 only the material numbered b.
            Rows(new object[] { 1, 1, Y, 3, 0.5, 1, 1, 2, 0, 0 }, new object[] { 2, 2, Y, 3, 0.5, 1, 1, 2, 0, 0 }, new object[] { 3, 3, Y, 3, 0.5, 1, 1, 2, 0, 0 });
            Account(2, materType, b, e);
            Assert.Equal(expected, Saved("1,2,3"));
        }

        [Fact]
        public void PriceStaysWhereTheQuantitySumsToZero()
        {
            // The material's period quantities cancel out (5 + −5 = 0). With method 0, both rows
            // must keep their seeded price and money.
            Rows(new object[] { 1, 1, Y, 3, 5, 10, 50, 0, 0, 0 }, new object[] { 2, 1, Y, 3, -5, 8, -40, 0, 0, 0 });
            Account(0, 0);
            Assert.Equal("10/50.00 8/-40.00", Saved("1,2"));
        }
    }
}
