using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 费用单结转 第3步: 生成类别
    /// </summary>
    public partial class CB_ItemMoneyBillAutoNew3 : CB_WizardStep
    {
        public CB_ItemMoneyBillAutoNew3()
        {
            InitializeComponent();
        }
    }
}
