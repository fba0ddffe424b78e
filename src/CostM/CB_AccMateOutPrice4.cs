using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 8 完成
    public class CB_AccMateOutPrice4 : Form
    {
        public int HCode;
        public int HYear;
        public int HPeriod;
        public string HBMaterNumber = "";
        public string HEMaterNumber = "";
        public int HMaterType;
        public int HSetType;
    }
}
