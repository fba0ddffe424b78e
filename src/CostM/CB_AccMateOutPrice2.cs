using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第2步: 物料范围 (物料代码, Gy_Material.HNumber)
    /// </summary>
    public partial class CB_AccMateOutPrice2 : CB_WizardStep
    {
        public CB_AccMateOutPrice2()
        {
            InitializeComponent();
        }
    }
}
