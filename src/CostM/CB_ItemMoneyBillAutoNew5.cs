/*
 * Shows the bills created in step 4, one row each, with a count in the caption.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 费用单结转 第5步: 已生成的费用单
    /// </summary>
    public partial class CB_ItemMoneyBillAutoNew5 : CB_WizardStep
    {
        public CB_ItemMoneyBillAutoNew5()
        {
            InitializeComponent();
        }

        private void CB_ItemMoneyBillAutoNew5_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Rebinds on every show, so the static table that step 4 rebuilt is picked up.
                grdMain.DataSource = CB_ItemMoneyBillAutoNew4.tBillNew;
                lblCaption.Text = "已生成 " + CB_ItemMoneyBillAutoNew4.tBillNew.Rows.Count.ToString() + " 张费用单";
            }
        }
    }
}
