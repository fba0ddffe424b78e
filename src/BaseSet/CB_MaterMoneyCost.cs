/*
 * Imports material cost rows from an Excel or CSV file into the CB_MaterMoneyCost table for one
 * accounting year and period. cmdOpenExcel_Click picks a file, and OpenExcelData loads it into
 * grdmain. yl_Click then passes the chosen template to WriteClass, which keeps only the grid rows
 * whose 年 and 月 columns match the selected year and period. Mater_WriteClass turns one grid row
 * into BillNew.omodel, resolving department and product names to IDs. WriteClass deletes the
 * period's stored records and saves each row with AddBill. BillNew's model is shared, so each fill
 * must be followed by its save before the next row is filled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SQLHelper;
using System.Data.OleDb;
using DAL;
using BLL;
using Pub_Class;

namespace BaseSet
{
    public partial class CB_MaterMoneyCost : Form
    {

        #region 窗体级变量声明
            /// <summary>
            /// One model buffer is reused for every row: Mater_WriteClass overwrites its fields and
            /// AddBill saves whatever it holds.
            /// </summary>
            DAL.ClsCB_MaterMoneyCost_D BillNew = new DAL.ClsCB_MaterMoneyCost_D();
            
            /// <summary>
            /// These lookup objects are reused across rows; after a successful GetInfoByName their
            /// omodel holds the matched record, and only its HItemID is read.
            /// </summary>
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMat = new DAL.ClsGy_Material_View();
            /// <summary>
            /// Path of the last picked file, or empty when the dialog closed without a file name.
            /// </summary>
            public string ExcelPath;
        #endregion

        public CB_MaterMoneyCost()
        {
            InitializeComponent();                  
        }

        private void initHeadCaption()
        {
        }

        private void yl_Click(object sender, EventArgs e)
        {
            WriteClass(cmbHDataInTmp.Text);
        }

        public void WriteClass(string sName)
        {
            
            ClsCN cn = new ClsCN();
            long lYear = Pub_Class.ClsPub.isLong(cmbHYear.Text);
            long lPeriod = Pub_Class.ClsPub.isLong(cmbHPeriod.Text);

            // sName must match the single item listed in cmbHDataInTmp; any other text, including
            // no selection, ends at the prompt to choose a template.
            if (sName == "材料成本导入")
            {
                // The rows of the chosen year and period are checked first. Without a row to save the
                // stored records stay, and rows that would be skipped are shown before the period is
                // deleted.
                int iRows = 0, iSkip = 0;
                // For example, with 2015 and 3 selected and a grid of five rows, four from 2015/3
                // and one of those naming an unknown department: iRows becomes 3 and iSkip becomes
                // 1. The prompt then reports one row, and on OK the period is cleared and three
                // records are added.
                for (int i = 0; i <= grdmain.Rows.Count - 1; i++)
                {
                    if (lYear == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("年", grdmain)].Value) && lPeriod == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("月", grdmain)].Value))
                    {
                        if (Mater_WriteClass(i)) iRows++; else iSkip++;
                    }
                }
                if (iRows == 0)
                {
                    MessageBox.Show("没有可导入的数据");
                    return;
                }
                if (iSkip > 0 && MessageBox.Show("有" + iSkip + "行的部门或产品不存在，不会导入，是否继续？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                // This delete removes every stored record of the period, not just those matching
                // grid rows, so the imported rows replace the period as a whole.
                cn.RunProc("delete CB_MaterMoneyCost where HYear=" + lYear + " and HPeriod=" + lPeriod + "");

                for (int i = 0; i <= grdmain.Rows.Count - 1; i++)
                {
                    if (lYear == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("年", grdmain)].Value) && lPeriod == Pub_Class.ClsPub.isLong(grdmain.Rows[i].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("月", grdmain)].Value))
                    {
                        // Mater_WriteClass runs again here because the first pass left BillNew
                        // holding the last checked row; refilling right before AddBill ties each
                        // saved record to row i.
                        if (Mater_WriteClass(i)) BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo); 
                    }   
                }               
            }
            else
            {
                MessageBox.Show("请选择导入模板");
                return;
            }
            MessageBox.Show("导入完毕");
            // Clearing the grid means a second import needs the file loaded again.
            grdmain.DataSource = null;
        }

        /// <summary>
        /// Returns false when the department or product name matches no record. Year and period
        /// come from the combo boxes rather than the row; WriteClass only passes rows whose 年 and 月
        /// already equal them. Columns are found by header text, so the sheet must carry these
        /// headers.
        /// </summary>
        private bool Mater_WriteClass(int row)
        {  
            int iColCostItem = DBUtility.Gy_BaseFun.Fun_GetCol("材料成本项目", grdmain);
            int iColDept = DBUtility.Gy_BaseFun.Fun_GetCol("部门", grdmain);
            int iColMat = DBUtility.Gy_BaseFun.Fun_GetCol("产品", grdmain);

            string sCost = Pub_Class.ClsPub.isStrNull(grdmain.Rows[row].Cells[iColCostItem].Value);
            string  sDept = Pub_Class.ClsPub.isStrNull(grdmain.Rows[row].Cells[iColDept].Value);
            string sMat = Pub_Class.ClsPub.isStrNull(grdmain.Rows[row].Cells[iColMat].Value);

            BillNew.omodel.HYear = Pub_Class.ClsPub.isLong(cmbHYear.Text);
            BillNew.omodel.HPeriod = Pub_Class.ClsPub.isLong(cmbHPeriod.Text);
            BillNew.omodel.HBillType = "1812";
            BillNew.omodel.HDate = System.DateTime.Today;
            BillNew.omodel.HRemark = "系统导入";
            if (oDept.GetInfoByName(sDept))
            {
                BillNew.omodel.HDeptID = oDept.omodel.HItemID;
            }
            else
            {
                BillNew.omodel.HDeptID = 0;
                // Returning before the product lookup leaves the model partly filled; no caller
                // saves after a false result.
                return false;
            }

            if (oMat.GetInfoByName(sMat))
            {
                BillNew.omodel.HMaterID = oMat.omodel.HItemID;
            }
            else
            {
                BillNew.omodel.HMaterID = 0;
                return false;
            }
            // Quantity, prices and amounts are copied as read; HMoney is not derived from HQty and
            // HPrice, so the sheet's own figures are kept.
            BillNew.omodel.HQty = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("数量", grdmain)].Value);
            BillNew.omodel.HPrice = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("单价", grdmain)].Value);
            BillNew.omodel.HPrice_New = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("最新单价", grdmain)].Value);
            BillNew.omodel.HPrice_H = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("最高单价", grdmain)].Value);
            BillNew.omodel.HPrice_L = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("最低单价", grdmain)].Value);
            BillNew.omodel.HMoney = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("金额", grdmain)].Value);
            BillNew.omodel.HSumMoney = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("总费用", grdmain)].Value);
            BillNew.omodel.HRate = Pub_Class.ClsPub.isDoule(grdmain.Rows[row].Cells[DBUtility.Gy_BaseFun.Fun_GetCol("比例", grdmain)].Value);
            return true;            
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CB_MaterMoneyCost_Load(object sender, EventArgs e)
        {
            initHeadCaption();
        }

        private void OpenExcelData(string sPath)
        {
            string strCon;
            string sTableName = "Sheet1$";
            // IMEX=1 makes Jet read mixed-type columns as text. For .xls files only the sheet
            // named Sheet1 is read, so a workbook without it ends in the error message.
            strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";Extended Properties='Excel 8.0;IMEX=1'"; 
            // csv由Jet的文本驱动读取: 数据源为文件所在的文件夹, 表名为文件名
            if (System.IO.Path.GetExtension(sPath).ToLower() == ".csv")
            {
                sTableName = System.IO.Path.GetFileName(sPath);
                strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.IO.Path.GetDirectoryName(sPath) + ";Extended Properties='text;HDR=Yes;FMT=Delimited'";
            }
            DataSet myDataset = new DataSet();
            OleDbConnection objConn;
            objConn = new OleDbConnection(strCon);           
                
                
            try
            {               
                objConn.Open();
                OleDbDataAdapter objAdapter = new OleDbDataAdapter("select * from [" + sTableName + "]", objConn);
                objAdapter.Fill(myDataset);
                // Only the first table is bound; its column names come from the file's header row,
                // which the column lookups in Mater_WriteClass rely on.
                this.grdmain.DataSource = myDataset.Tables[0];
            }
            catch (Exception ee)
            {                
                    MessageBox.Show("引入EXCEL数据失败！请与管理员联系！" + ee.Message);
            }
            finally
            {
                // Closing in finally releases the connection even when Open or Fill throws.
                objConn.Close();
            }
        }

        private void cmdOpenExcel_Click(object sender, EventArgs e)
        {
            OpenExcelFile.Title = "Open Excel File  ";
            // Clearing FileName before ShowDialog lets an empty name afterwards stand for cancel,
            // since the dialog's result is not checked.
            OpenExcelFile.FileName = "";
            OpenExcelFile.Filter = "Microsoft Office Excel Files(*.xls)|*.xls|(*.csv)|*.csv";
            OpenExcelFile.ShowDialog();
            if (OpenExcelFile.FileName != "")
            {
                ExcelPath = OpenExcelFile.FileName;
                OpenExcelData(ExcelPath);
            }
            else
            {
                ExcelPath = "";
            }
        }
      
       
       
    }
}
