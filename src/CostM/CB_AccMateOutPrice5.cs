using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第5步: 第4步核算后保存的材料成本
    /// </summary>
    public partial class CB_AccMateOutPrice5 : Form
    {
        public int HCode;

        public CB_AccMateOutPrice5()
        {
            InitializeComponent();
        }

        private void CB_AccMateOutPrice5_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                CB_AccMateOutPrice4.Sub_ShowList(grdMain, CB_AccMateOutPrice4.oAccFrm.Fun_List(false));
            }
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
