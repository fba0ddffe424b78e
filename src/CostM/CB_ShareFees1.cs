/*
 * The wizard's introductory step; its code only builds the designer layout.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>费用分摊向导 第1步: 说明</summary>
    public partial class CB_ShareFees1 : CB_WizardStep
    {
        public CB_ShareFees1()
        {
            InitializeComponent();
        }
    }
}
