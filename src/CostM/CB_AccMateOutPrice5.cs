using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 8 完成
    public class CB_AccMateOutPrice5 : Form
    {
        public int HCode;
    }
}
