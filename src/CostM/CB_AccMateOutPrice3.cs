using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 8 完成
    public class CB_AccMateOutPrice3 : Form
    {
        public int HCode;
        public ComboBox cmbHYear = new ComboBox();
        public ComboBox cmbHPeriod = new ComboBox();
        public RadioButton rbHSetType_JQ = new RadioButton();
        public RadioButton rbHSetType_YDJQ = new RadioButton();
        public RadioButton rbHSetType_New = new RadioButton();
        public RadioButton rbHSetType_Lower = new RadioButton();
    }
}
