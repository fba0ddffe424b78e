using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 费用单结转 第2步: 业户范围与期间
    /// </summary>
    public partial class CB_ItemMoneyBillAutoNew2 : CB_WizardStep
    {
        public CB_ItemMoneyBillAutoNew2()
        {
            InitializeComponent();
            CB_ItemMoneyBill.Sub_FillYearPeriod(cmbYear, cmbPeriod);
        }
    }
}
