using System;
using System.Data;
using System.Windows.Forms;

namespace CostM
{
    // 由 issue 9 完成
    public class CB_ShareFees4 : Form
    {
        public int HCode;
        public int HYear;
        public int HPeriod;
        public string HBDeptNumber = "";
        public string HEDeptNumber = "";
        public int HDeptType;
        public int HSetType;
    }
}
