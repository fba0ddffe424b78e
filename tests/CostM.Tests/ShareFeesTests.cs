/*
 * Checks the fee-sharing wizard started by hs_Click on the fee cost list. Department fee bills of
 * period 11 are shared out over the products each department made that period, and the shares are
 * stored in CB_ItemMoneyCost. Data seeds departments and products, Bill adds a one-entry fee bill,
 * and Made adds a product cost row. Share drives step 4 alone through its properties and returns
 * the saved rows, while Check runs the whole wizard with answers queued by TestUtil.Answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class ShareFeesTests
    {
        /// <summary>
        /// Bills and cost rows use this year and period 11, and Share and the step-3 answers are
        /// given the same values.
        /// </summary>
        static readonly int Y = DateTime.Today.Year;

        static void Data()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (1, '01', '一车间'), (2, '02', '二车间'), (3, '03', '三车间')");
            TestUtil.Exec("insert into Gy_Material (HItemID, HNumber, HName) values (101, 'P1', '甲'), (102, 'P2', '乙'), (103, 'P3', '丙')");
        }

        static void Bill(int id, int dept, decimal money, string deleteMan = "")
        {
            // A non-empty deleteMan gives the bill an HDeleteMan; the voided-bill test shows such
            // bills are left out of sharing.
            TestUtil.Exec("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HYear, HPeriod, HDeptID, HDeleteMan) values (@p0, @p1, @p2, 11, @p3, @p4)", id, "FY" + id, Y, dept, deleteMan);
            TestUtil.Exec("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HMoney) values (@p0, 1, 1, @p1)", id, money);
        }

        static void Made(int dept, int mater, decimal qty, decimal money)
        {
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HQty, HMoney) values (@p0, 11, @p1, @p2, @p3, @p4)", Y, dept, mater, qty, money);
        }

        /// <summary>Step 4 on its own: shown (computes), 下一步 (saves); the saved rows "dept:mater:money".</summary>
        static string Share(int setType, int deptType = 0, string b = "", string e = "")
        {
            CB_ShareFees4 f = new CB_ShareFees4 { HYear = Y, HPeriod = 11, HSetType = setType, HDeptType = deptType, HBDeptNumber = b, HEDeptNumber = e };
            f.Show();
            TestUtil.Call(f, "cmdNext_Click", null, EventArgs.Empty);
            // Requiring HCode 2 after Next makes a failed save stop the test here rather than at
            // the saved-row comparison.
            Assert.Equal(2, f.HCode);
            return Saved();
        }

        static string Saved()
        {
            // Ordering by department, then product, makes the string independent of insert order.
            return string.Join(" ", TestUtil.Query("select HDeptID, HMaterID, HMoney from CB_ItemMoneyCost order by HDeptID, HMaterID").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + r[1] + ":" + Convert.ToDecimal(r[2]).ToString("0.00")));
        }

        static void Click(Form f, string button)
        {
            TestUtil.Call(f, button + "_Click", null, EventArgs.Empty);
        }

        /// <summary>核算 in the list, shown as the start shows it.</summary>
        static void Check()
        {
            // The using disposes the list even when an answered step throws.
            using (CB_ItemMoneyCostList list = new CB_ItemMoneyCostList())
            {
                list.Show();
                TestUtil.Call(list, "hs_Click", null, EventArgs.Empty);
            }
        }

        static readonly Action<Form> Next = f => Click(f, "cmdNext");

        [Fact]
        public void CheckRunsTheFiveStepsAndReplacesThePeriodsShares()
        {
            Data();
            Bill(1, 1, 60); Bill(2, 1, 40);
            Made(1, 101, 1, 30); Made(1, 102, 3, 70);
            // This earlier share for product 103 must be gone afterwards, because the run replaces
            // the period's shares instead of adding to them.
            TestUtil.Exec("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HRate, HMoney) values (@p0, 11, 1, 103, 1, 99)", Y);
            int shown = 0;
            // The answers cover the five steps in order. Only step 3 needs the period set, and
            // step 5's grid is counted before finishing.
            using (TestUtil.Answer(Next, Next, f => { ((CB_ShareFees3)f).cmbHPeriod.Text = "11"; Click(f, "cmdNext"); }, Next,
                f => { shown = TestUtil.Get<DataGridView>(f, "grdMain").Rows.Count; Click(f, "cmdNext"); }))
            {
                Check();
            }
            Assert.Equal(2, shown);
            DataTable t = TestUtil.Query("select 产品, 金额 from h_v_CB_ItemMoneyCostList where 年=@p0 and 月=11 order by 产品代码", Y);
            // Fees of 60 + 40 = 100 are split by product values 30 and 70, giving exactly 30.00
            // and 70.00.
            Assert.Equal("甲:30.00 乙:70.00", string.Join(" ", t.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.00"))));
        }

        [Fact]
        public void BackKeepsTheEntriesAndCancelSavesNothing()
        {
            Data();
            Bill(1, 2, 90);
            Made(2, 101, 1, 10); Made(2, 102, 2, 10);
            var seen = new List<string>();
            Action<Form> back = f => Click(f, "cmdBack");
            Func<Form, string> basis = f => string.Join(",", TestUtil.Get<DataGridView>(f, "grdMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["金额"].Value));
            using (TestUtil.Answer(Next,
                f => { var f2 = (CB_ShareFees2)f; f2.rbHDeptOne.Checked = true; f2.txtHDeptID.Text = "02"; Next(f); },
                f => { ((CB_ShareFees3)f).cmbHPeriod.Text = "11"; Next(f); },
                f => { seen.Add(basis(f)); back(f); },
                f => { ((CB_ShareFees3)f).rbHSetType_CL.Checked = true; back(f); },
                f => { var f2 = (CB_ShareFees2)f; seen.Add(f2.rbHDeptOne.Checked + f2.txtHDeptID.Text); Next(f); },
                f => { seen.Add(((CB_ShareFees3)f).cmbHPeriod.Text); Next(f); },
                f => { seen.Add(basis(f)); Click(f, "cmdCancel"); }))
            {
                Check();
            }
            // Step 4 first splits 90 by the equal values 10 and 10, giving 45 each. After
            // rbHSetType_CL is chosen, it splits by quantities 1 and 2, giving 30 and 60. The
            // department and period entries survive going back.
            Assert.Equal(new[] { "45.00,45.00", "True02", "11", "30.00,60.00" }, seen);
            // Cancelling at the last step leaves CB_ItemMoneyCost empty.
            Assert.Equal("", Saved());
        }

        [Fact]
        public void SharesByValueOrByQuantity()
        {
            Data();
            Bill(1, 1, 100);
            Made(1, 101, 3, 20); Made(1, 102, 1, 80);
            // By value: 100 × 20/100 = 20 and 100 × 80/100 = 80. By quantity: 100 × 3/4 = 75 and
            // 100 × 1/4 = 25.
            Assert.Equal("1:101:20.00 1:102:80.00", Share(0));
            Assert.Equal("1:101:75.00 1:102:25.00", Share(1));
        }

        [Fact]
        public void RoundsToCentsAndTheLastProductTakesTheRemainder()
        {
            Data();
            Bill(1, 1, 100);
            Made(1, 101, 1, 10); Made(1, 102, 1, 10); Made(1, 103, 1, 10);
            // Three equal products get 100/3 = 33.33 each, and the last one takes 100 − 66.66 =
            // 33.34, so the shares add back to 100. The stored rate keeps six places, 0.333333.
            Assert.Equal("1:101:33.33 1:102:33.33 1:103:33.34", Share(0));
            Assert.Equal("0.333333", Convert.ToDecimal(TestUtil.Query("select HRate from CB_ItemMoneyCost where HMaterID=101").Rows[0][0]).ToString("0.000000"));
        }

        [Fact]
        public void SharesOnlyTheDepartmentsInTheRange()
        {
            Data();
            for (int d = 1; d <= 3; d++) { Bill(d, d, 10 * d); Made(d, 100 + d, 1, 1); }
            Assert.Equal("1:101:10.00 2:102:20.00 3:103:30.00", Share(0));
            // The first run's shares are removed so that only what the ranged run saves is read
            // back.
            TestUtil.Exec("delete from CB_ItemMoneyCost");
            // Department type 1 shares only the number range 02 to 03. Type 2 with just 01 still
            // yields all three departments.
            Assert.Equal("2:102:20.00 3:103:30.00", Share(0, 1, "02", "03"));
            Assert.Equal("1:101:10.00 2:102:20.00 3:103:30.00", Share(0, 2, "01"));
        }

        [Fact]
        public void ADepartmentWithFeesAndNoProductsGetsNothing()
        {
            Data();
            Bill(1, 1, 50); Bill(2, 2, 40);
            Made(2, 101, 1, 5);
            TestUtil.Exec("insert into CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HRate, HMoney) values (@p0, 11, 1, 101, 1, 7)", Y);
            // Department 1 has fees but no product rows, so its 50 is not shared and its earlier
            // row for product 101 is gone. Department 2's 40 goes entirely to its single product.
            Assert.Equal("2:101:40.00", Share(0));
        }

        [Fact]
        public void VoidedBillsAreLeftOut()
        {
            Data();
            Bill(1, 1, 50); Bill(2, 1, 30, "tester");
            Made(1, 101, 1, 5);
            // Only the live bill's 50 is shared; the 30 on the bill with a delete name is left
            // out.
            Assert.Equal("1:101:50.00", Share(1));
        }
    }
}
