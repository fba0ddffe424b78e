/*
 * Shows what step 4 saved, read back through the h_v_CB_ItemMoneyCostList view for the same period
 * and department range. Each time the form becomes visible it queries again through the step-4
 * instance in oShareFees4, reusing its Fun_DeptWhere fragment with its Fun_Values so @p0 to @p3
 * line up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace CostM
{
    /// <summary>费用分摊向导 第5步: 第4步保存的分摊结果</summary>
    public partial class CB_ShareFees5 : CB_WizardStep
    {
        /// <summary>最近保存分摊结果的第4步(年, 期间, 部门范围)</summary>
        internal static CB_ShareFees4 oShareFees4;

        public CB_ShareFees5()
        {
            InitializeComponent();
        }

        // 窗体每次再打开都重新读取
        private void CB_ShareFees5_VisibleChanged(object sender, EventArgs e)
        {
            // Nothing is loaded until step 4 has saved at least once.
            if (!Visible || oShareFees4 == null) { return; }
            DataSet ds = new ClsCN().RunProcReturn("select 业户代码 as 部门代码, 业户 as 部门, 产品代码, 产品, 比例, 金额 from h_v_CB_ItemMoneyCostList where 年=@p0 and 月=@p1"
                + " and HDeptID in (select d.HItemID from Gy_Department d where 1=1" + oShareFees4.Fun_DeptWhere() + ") order by 业户代码, HMaterID", "h_v_CB_ItemMoneyCostList", oShareFees4.Fun_Values());
            if (ds == null)
            {
                MessageBox.Show("读取分摊结果失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            // The caption changes only after a successful read.
            lblCaption.Text = "已保存的分摊结果: " + oShareFees4.HYear + "年" + oShareFees4.HPeriod + "期";
            grdMain.DataSource = ds.Tables[0];
        }
    }
}
