using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;

namespace BLL
{
    // 报表模板选择窗口: 由 issue 4 完成
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.Cancel;
    }
}
