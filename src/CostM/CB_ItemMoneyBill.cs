using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;

namespace CostM
{
    // 费用单: 由 issue 6 完成
    public class CB_ItemMoneyBill : Form
    {
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.New;
        public DAL.ClsCB_ItemMoneyBill BillOld;
        public bool BillChange;
    }
}
