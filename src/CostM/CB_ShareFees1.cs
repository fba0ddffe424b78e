using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 9 完成
    public class CB_ShareFees1 : Form
    {
        public int HCode;
    }
}
