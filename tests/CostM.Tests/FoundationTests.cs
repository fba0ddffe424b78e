/*
 * Checks that a failing query or command reports failure and leaves the database message readable.
 * Also checks that Security_Log grants a right only when Gy_UserRight holds it for that user, and
 * shows a message naming any missing right.
 */
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CostM.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void BadSqlGivesNullAndTheMessage()
        {
            string sReturn = "";
            // On failure, RunProcReturn returns null with the message in sReturn, and RunProc
            // returns false with the message in ClsPub.sExeReturnInfo.
            Assert.Null(new SQLHelper.ClsCN().RunProcReturn("select * from NoSuchTable", "t", ref sReturn));
            Assert.Contains("NoSuchTable", sReturn);
            Assert.False(new SQLHelper.ClsCN().RunProc("delete NoSuchTable where 1=1"));
            Assert.Contains("NoSuchTable", ClsPub.sExeReturnInfo);
        }

        [Fact]
        public void SecurityLogGrantsOnlyAHeldRight()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_UserRight (HUserName, HRightName) values (@p0, @p1)", "tester", "CB_ItemMoneyBill_Check");
            Assert.True(ClsPub.Security_Log("CB_ItemMoneyBill_Check", 1, true, "tester"));
            using (TestUtil.Person p = TestUtil.Answer(TestUtil.Reply(DialogResult.OK)))
            {
                Assert.False(ClsPub.Security_Log("CB_ItemMoneyBill_Delete", 1, true, "tester"));
                Assert.Contains("CB_ItemMoneyBill_Delete", p.Seen[0]);
            }
            Assert.False(ClsPub.Security_Log("CB_ItemMoneyBill_Check", 1, false, "other"));
        }
    }
}
