using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 费用单结转 第1步: 说明
    /// </summary>
    public partial class CB_ItemMoneyBillAutoNew1 : CB_WizardStep
    {
        public CB_ItemMoneyBillAutoNew1()
        {
            InitializeComponent();
        }
    }
}
