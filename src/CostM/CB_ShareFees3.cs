using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 9 完成
    public class CB_ShareFees3 : Form
    {
        public int HCode;
        public ComboBox cmbHYear = new ComboBox();
        public ComboBox cmbHPeriod = new ComboBox();
        public RadioButton rbHSetType_CZ = new RadioButton();
        public RadioButton rbHSetType_CL = new RadioButton();
    }
}
