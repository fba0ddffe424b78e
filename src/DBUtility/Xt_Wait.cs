using System;
using System.Data;
using System.Windows.Forms;

namespace DBUtility
{
    // 等待窗口: 由 issue 7 完成
    public class Xt_Wait : Form
    {
    }
}
