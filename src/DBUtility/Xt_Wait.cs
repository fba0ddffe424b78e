using System;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 等待窗口: 查询期间显示 "正在查询,请稍候..."
    /// </summary>
    public partial class Xt_Wait : Form
    {
        public Xt_Wait()
        {
            InitializeComponent();
        }
    }
}
