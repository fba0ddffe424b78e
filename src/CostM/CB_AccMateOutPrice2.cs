using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 8 完成
    public class CB_AccMateOutPrice2 : Form
    {
        public int HCode;
        public RadioButton rbHMaterAll = new RadioButton();
        public RadioButton rbHMaterAToB = new RadioButton();
        public TextBox txtHBMaterID = new TextBox();
        public TextBox txtHEMaterID = new TextBox();
        public TextBox txtHMaterID = new TextBox();
    }
}
