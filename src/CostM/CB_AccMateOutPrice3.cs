using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第3步: 会计年(由调用者填写), 会计期间, 核算方法
    /// </summary>
    public partial class CB_AccMateOutPrice3 : CB_WizardStep
    {
        public CB_AccMateOutPrice3()
        {
            InitializeComponent();
        }
    }
}
