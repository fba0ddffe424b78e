/*
 * Base form for wizard steps: each step closes itself and leaves HCode for the caller to read, 1
 * for Back, 2 for Next and 0 for Cancel.
 */
using System;
using System.Windows.Forms;

namespace CostM
{
    /// <summary>
    /// 向导各步 (材料发出单价核算, 费用分摊, 费用单结转): HCode 1 上一步, 2 下一步, 其他 取消; 每次显示时清零 (关闭窗口即取消)
    /// </summary>
    public class CB_WizardStep : Form
    {
        public int HCode;

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Reset on every show, so closing with the window's own close box reads as Cancel.
            if (Visible) { HCode = 0; }
            base.OnVisibleChanged(e);
        }

        protected void cmdBack_Click(object sender, EventArgs e)
        {
            HCode = 1;
            Close();
        }

        /// <summary>
        /// Virtual so a step can save or validate before closing, as step 4 does.
        /// </summary>
        protected virtual void cmdNext_Click(object sender, EventArgs e)
        {
            HCode = 2;
            Close();
        }

        protected void cmdCancel_Click(object sender, EventArgs e)
        {
            HCode = 0;
            Close();
        }
    }
}
