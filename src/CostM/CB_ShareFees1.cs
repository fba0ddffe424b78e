using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>费用分摊向导 第1步: 说明</summary>
    public partial class CB_ShareFees1 : Form
    {
        public int HCode;

        public CB_ShareFees1()
        {
            InitializeComponent();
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
