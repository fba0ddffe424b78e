/*
 * Shows the material cost rows saved by step 4, using the query conditions of the form stored in
 * CB_AccMateOutPrice4.oAccFrm.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第5步: 第4步核算后保存的材料成本
    /// </summary>
    public partial class CB_AccMateOutPrice5 : CB_WizardStep
    {
        public CB_AccMateOutPrice5()
        {
            InitializeComponent();
        }

        private void CB_AccMateOutPrice5_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Lists rows without the computed price column; oAccFrm is set only when step 4
                // completes.
                CB_AccMateOutPrice4.Sub_ShowList(grdMain, CB_AccMateOutPrice4.oAccFrm.Fun_List(false));
            }
        }
    }
}
