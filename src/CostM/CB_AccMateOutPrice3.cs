using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第3步: 会计年(由调用者填写), 会计期间, 核算方法
    /// </summary>
    public partial class CB_AccMateOutPrice3 : Form
    {
        public int HCode;

        public CB_AccMateOutPrice3()
        {
            InitializeComponent();
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            HCode = 1;
            Close();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            HCode = 2;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            HCode = 0;
            Close();
        }
    }
}
