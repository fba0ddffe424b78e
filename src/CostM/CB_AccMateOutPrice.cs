using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第1步: 说明
    /// </summary>
    public partial class CB_AccMateOutPrice : Form
    {
        public int HCode;

        public CB_AccMateOutPrice()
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
