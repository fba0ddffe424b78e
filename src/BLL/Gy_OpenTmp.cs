/*
 * Lets the user pick a report template file for one module and hands back its full path. The
 * caller sets sBillName and sBillModel before showing the form. Load fills the list with matching
 * file names and selects the first. OK stores the full path in sOpenTmp and sets OKTag to OK, so
 * the caller should read sOpenTmp only when OKTag is OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 报表模板选择: 列出 reports 目录中模块(sBillName)的模板, 确定后 sOpenTmp 为所选模板文件
    /// </summary>
    public partial class Gy_OpenTmp : Form
    {
        public Gy_OpenTmp()
        {
            InitializeComponent();
        }

        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        /// <summary>
        /// Starts as Cancel, so closing the window without pressing a button also reports Cancel.
        /// </summary>
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.Cancel;
        private string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports");

        private void Gy_OpenTmp_Load(object sender, EventArgs e)
        {
            this.Text = sBillModel;
            lblCaption.Text = sBillModel;
            // The pattern is the module prefix plus *.txt; for example "A" matches "A.txt" and
            // "A1.txt".
            foreach (string sFile in Directory.GetFiles(sDir, sBillName + "*.txt"))
            {
                lstTmp.Items.Add(Path.GetFileName(sFile));
            }
            // With no matching files nothing is selected, and OK then shows the prompt.
            if (lstTmp.Items.Count > 0) lstTmp.SelectedIndex = 0;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (lstTmp.SelectedItem == null)
            {
                MessageBox.Show("请选择报表模板！");
                return;
            }
            // The list holds bare file names, so the path is rebuilt from sDir.
            sOpenTmp = Path.Combine(sDir, lstTmp.SelectedItem.ToString());
            OKTag = ClsPub.Enum_OKTag.OK;
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            OKTag = ClsPub.Enum_OKTag.Cancel;
            this.Close();
        }
    }
}
