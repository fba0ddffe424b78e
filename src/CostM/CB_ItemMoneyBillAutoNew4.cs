using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 10 完成
    public class CB_ItemMoneyBillAutoNew4 : Form
    {
        public int HCode;
        public int HRoomType;
        public long HYear;
        public long HPeriod;
        public string HBRoomNumber = "";
        public string HERoomNumber = "";
        public int HSetType;
    }
}
