using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 10 完成
    public class CB_ItemMoneyBillAutoNew5 : Form
    {
        public int HCode;
    }
}
