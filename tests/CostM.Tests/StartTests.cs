/*
 * Opens each listed screen through Program.Fun_CreateForm on emptied tables, runs it in a message
 * loop that a timer ends after 1.5 seconds, and fails if any exception reached
 * Application.ThreadException meanwhile.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CostM.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData("BaseSet.CB_MaterMoneyCost")]
        [InlineData("BaseSet.CB_PayMoneyCost")]
        [InlineData("CostM.CB_AccMateOutPriceList")]
        [InlineData("CostM.CB_BOMCostEntry")]
        [InlineData("CostM.CB_OldBOMCostEntry")]
        [InlineData("CostM.CB_EntrustMoneyCostList")]
        [InlineData("CostM.CB_ItemMoneyBillList")]
        [InlineData("CostM.CB_ItemMoneyBill_TmpList")]
        [InlineData("CostM.CB_ItemMoneyCostList")]
        [InlineData("CostM.CB_PayMoneyCostList")]
        public void EachScreenOpensThroughTheStart(string screen)
        {
            // Gives every screen the same starting state: empty tables and the "tester" user.
            TestUtil.Reset();
            Exception error = null;
            ThreadExceptionEventHandler h = (s, e) => error = e.Exception;
            Application.ThreadException += h;
            Form f = Program.Fun_CreateForm(new[] { screen, });
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 1500 };
            // Stopping first means the form is closed on the first tick only.
            close.Tick += (s, e) => { close.Stop(); f.Close(); };
            close.Start();
            // Application.Run blocks until f closes, while the Person cancels any modal dialog the
            // screen opens.
            using (TestUtil.Answer()) Application.Run(f);
            // Unhooking before the assert keeps this handler from catching errors in later tests.
            Application.ThreadException -= h;
            Assert.Null(error);
        }
    }
}
