using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 10 完成
    public class CB_ItemMoneyBillAutoNew2 : Form
    {
        public int HCode;
        public RadioButton rbHDeptAll = new RadioButton();
        public RadioButton rbHDeptAToB = new RadioButton();
        public ComboBox cmbYear = new ComboBox();
        public ComboBox cmbPeriod = new ComboBox();
        public TextBox txtHBRoomID = new TextBox();
        public TextBox txtHERoomID = new TextBox();
        public TextBox txtHRoomID = new TextBox();
    }
}
