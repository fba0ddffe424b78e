/*
 * Collects the department-code scope through public controls that are read outside this form, and
 * checks the input on Next.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>费用分摊向导 第2步: 部门范围(部门代码)</summary>
    public partial class CB_ShareFees2 : CB_WizardStep
    {
        public CB_ShareFees2()
        {
            InitializeComponent();
        }

        protected override void cmdNext_Click(object sender, EventArgs e)
        {
            // A range needs both codes, and a single department needs one. Whitespace counts as
            // empty; "all" needs nothing.
            if ((rbHDeptAToB.Checked && (txtHBDeptID.Text.Trim() == "" || txtHEDeptID.Text.Trim() == "")) || (rbHDeptOne.Checked && txtHDeptID.Text.Trim() == ""))
            {
                MessageBox.Show("请输入部门代码！");
                return;
            }
            // Sets HCode to 2 and closes the form itself instead of calling the base handler.
            HCode = 2;
            Close();
        }
    }
}
