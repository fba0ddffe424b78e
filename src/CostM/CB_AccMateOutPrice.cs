/*
 * Introductory first step of the material price wizard; it only builds its controls.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 材料发出单价核算向导 第1步: 说明
    /// </summary>
    public partial class CB_AccMateOutPrice : CB_WizardStep
    {
        public CB_AccMateOutPrice()
        {
            InitializeComponent();
        }
    }
}
