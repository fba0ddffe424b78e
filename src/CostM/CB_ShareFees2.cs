using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 9 完成
    public class CB_ShareFees2 : Form
    {
        public int HCode;
        public RadioButton rbHDeptAll = new RadioButton();
        public RadioButton rbHDeptAToB = new RadioButton();
        public TextBox txtHBDeptID = new TextBox();
        public TextBox txtHEDeptID = new TextBox();
        public TextBox txtHDeptID = new TextBox();
    }
}
