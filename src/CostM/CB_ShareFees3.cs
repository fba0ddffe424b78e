using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>费用分摊向导 第3步: 会计年, 会计期间, 分摊标准(0 按产值, 1 按产量)</summary>
    public partial class CB_ShareFees3 : CB_WizardStep
    {
        public CB_ShareFees3()
        {
            InitializeComponent();
        }
    }
}
