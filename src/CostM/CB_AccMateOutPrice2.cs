using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第2步: 物料范围 (物料代码, Gy_Material.HNumber)
    /// </summary>
    public partial class CB_AccMateOutPrice2 : Form
    {
        public int HCode;

        public CB_AccMateOutPrice2()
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
