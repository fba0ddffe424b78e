using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>费用分摊向导 第3步: 会计年, 会计期间, 分摊标准(0 按产值, 1 按产量)</summary>
    public partial class CB_ShareFees3 : Form
    {
        public int HCode;

        public CB_ShareFees3()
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
