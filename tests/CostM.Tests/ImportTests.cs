/*
 * Tests importing material and wage costs from spreadsheet files on two base-data screens.
 * Workbook writes temporary .xls files through NPOI, and some tests write plain text files
 * instead. Load opens a file through the screen's file dialog by typing its path. Click chooses
 * the template, year and period, presses import and answers the message boxes. The tests then read
 * the cost tables: only rows of the chosen period whose names are all known are saved, they
 * replace earlier rows of that period, and a refused import deletes nothing.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CostM.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Headings in sheet order. The wage sheet adds process and quota columns at the end.
        /// </summary>
        static readonly string[] MaterHead = { "年", "月", "材料成本项目", "部门", "产品", "数量", "单价", "最新单价", "最高单价", "最低单价", "金额", "总费用", "比例" };
        static readonly string[] PayHead = MaterHead.Concat(new[] { "工序", "定额" }).ToArray();

        static void BaseData()
        {
            TestUtil.Reset();
            TestUtil.Exec("insert into Gy_Department (HItemID, HNumber, HName) values (7, 'D07', '一车间')");
            TestUtil.Exec("insert into Gy_Material (HItemID, HNumber, HName) values (21, 'M21', '产品A')");
            TestUtil.Exec("insert into Gy_Process (HItemID, HNumber, HName) values (5, 'P05', '装配')");
        }

        /// <summary>Writes a .xls workbook with NPOI: one sheet, numbers as numeric cells.</summary>
        static string Workbook(string sSheet, params object[][] rows)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet(sSheet);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Strings become text cells and everything else numeric cells, so years,
                    // periods and amounts are read back as numbers.
                    if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    else row.CreateCell(c).SetCellValue(Convert.ToDouble(rows[r][c]));
                }
            }
            // A fresh name in the temp folder for each call keeps files from different tests and
            // runs apart.
            string sPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = File.Create(sPath)) wb.Write(fs);
            return sPath;
        }

        static string MaterBook()
        {
            // Three rows: period 3 with known names, period 3 with the unknown product 产品X, and
            // period 4. Importing period 3 should save only the first.
            return Workbook("Sheet1", MaterHead,
                new object[] { 2016, 3, "钢材", "一车间", "产品A", 10, 2.5, 2.6, 3, 2, 25, 100, 0.25 },
                new object[] { 2016, 3, "钢材", "一车间", "产品X", 4, 1, 1, 1, 1, 4, 100, 0.04 },
                new object[] { 2016, 4, "钢材", "一车间", "产品A", 8, 2, 2, 2, 2, 16, 100, 0.16 });
        }

        /// <summary>The person's answer to the open-file dialog: types the path and presses 打开.</summary>
        static Action<Form> Choose(string sPath)
        {
            return d =>
            {
                // The editable file-name box is found by its DropDown style, and the dialog's
                // accept button confirms the choice.
                d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sPath;
                ((Button)d.AcceptButton).PerformClick();
            };
        }

        /// <summary>Clicks cmdOpenExcel; the file dialog starts in the temp folder, not in a folder Mono remembered from an earlier run.</summary>
        static void Open(Form f)
        {
            TestUtil.Get<OpenFileDialog>(f, "OpenExcelFile").InitialDirectory = Path.GetTempPath();
            TestUtil.Call(f, "cmdOpenExcel_Click", null, EventArgs.Empty);
        }

        /// <summary>Chooses template, year and period (null leaves a box unchosen), then clicks 导入; returns the messages seen.</summary>
        static string[] Click(Form f, string sTmp, string sPeriod, params Action<Form>[] answers)
        {
            TestUtil.Get<ComboBox>(f, "cmbHDataInTmp").SelectedItem = sTmp;
            // The year is always 2016, matching every test sheet.
            TestUtil.Get<ComboBox>(f, "cmbHYear").SelectedItem = "2016";
            TestUtil.Get<ComboBox>(f, "cmbHPeriod").SelectedItem = sPeriod;
            using (TestUtil.Person p = TestUtil.Answer(answers))
            {
                // yl_Click is the import handler. Seen collects the text of each message shown, in
                // order.
                TestUtil.Call(f, "yl_Click", null, EventArgs.Empty);
                return p.Seen.ToArray();
            }
        }

        static void Load(Form f, string sPath)
        {
            using (TestUtil.Person p = TestUtil.Answer(Choose(sPath))) Open(f);
            // Every test file has three data rows, so three grid rows show that the file was read.
            Assert.Equal(3, TestUtil.Get<DataGridView>(f, "grdmain").Rows.Count);
        }

        /// <summary>Opens the workbook through cmdOpenExcel, then 导入 with the template, year and period chosen; rows with unknown names are let go.</summary>
        static void Import(Form f, string sPath, string sTmp)
        {
            Load(f, sPath);
            // Up to two messages are answered OK: the question about rows with unknown names, when
            // there are any, and the final 导入完毕. After a finished import the grid is expected to
            // be unbound.
            Assert.Equal("导入完毕", Click(f, sTmp, "3", TestUtil.Reply(DialogResult.OK), TestUtil.Reply(DialogResult.OK)).Last());
            Assert.Null(TestUtil.Get<DataGridView>(f, "grdmain").DataSource);
        }

        static string Row(DataRow r)
        {
            // Decimals print in invariant culture with up to four places and no trailing zeros, so
            // 2.5000 reads 2.5 and 25.00 reads 25.
            return string.Join(" ", r.ItemArray.Select(o => o is decimal ? ((decimal)o).ToString("0.####", CultureInfo.InvariantCulture) : Convert.ToString(o)));
        }

        [Fact]
        public void MaterImportSavesTheKnownRowsOfThePeriod()
        {
            BaseData();
            string sPath = MaterBook();
            using (BaseSet.CB_MaterMoneyCost f = new BaseSet.CB_MaterMoneyCost())
            {
                f.Show();
                Import(f, sPath, "材料成本导入");
                Assert.Equal(sPath, f.ExcelPath);
            }
            DataTable t = TestUtil.Query("select HYear, HPeriod, HBillType, HRemark, HDeptID, HMaterID, HQty, HPrice, HPrice_New, HPrice_H, HPrice_L, HMoney, HSumMoney, HRate from CB_MaterMoneyCost");
            Assert.Equal(1, t.Rows.Count);
            // Only the known period-3 row is saved, with 一车间 as department id 7 and 产品A as
            // material id 21, plus the fixed bill type and remark.
            Assert.Equal("2016 3 1812 系统导入 7 21 10 2.5 2.6 3 2 25 100 0.25", Row(t.Rows[0]));
            // HDate is expected to be today's date with no time part.
            Assert.Equal(DateTime.Today, TestUtil.Query("select HDate from CB_MaterMoneyCost").Rows[0][0]);
        }

        [Fact]
        public void PayImportSavesTheKnownRowsOfThePeriod()
        {
            BaseData();
            string sPath = Workbook("Sheet1", PayHead,
                new object[] { 2016, 3, "人工", "一车间", "产品A", 5, 3, 3, 4, 2, 15, 60, 0.25, "装配", 2.8 },
                new object[] { 2016, 3, "人工", "一车间", "产品A", 5, 3, 3, 4, 2, 15, 60, 0.25, "喷漆", 2.8 },
                new object[] { 2016, 2, "人工", "一车间", "产品A", 1, 3, 3, 3, 3, 3, 60, 0.05, "装配", 2.8 });
            using (BaseSet.CB_PayMoneyCost f = new BaseSet.CB_PayMoneyCost())
            {
                f.Show();
                Import(f, sPath, "工资成本导入");
            }
            DataTable t = TestUtil.Query("select HYear, HPeriod, HBillType, HRemark, HDeptID, HMaterID, HProcID, HQty, HMoney, HFixPrice from CB_PayMoneyCost");
            Assert.Equal(1, t.Rows.Count);
            // The 喷漆 row is dropped because the process is unknown, and the period-2 row because
            // it is outside period 3. HProcID 5 is 装配, and HFixPrice takes the 定额 value 2.8.
            Assert.Equal("2016 3 1813 系统导入 7 21 5 5 15 2.8", Row(t.Rows[0]));
            // The list view shows the saved row by its process name.
            Assert.Equal(1, TestUtil.Query("select * from h_v_CB_PayMoneyCostList where 工序='装配'").Rows.Count);
        }

        [Fact]
        public void AnEarlierImportOfThePeriodIsReplaced()
        {
            BaseData();
            // The period-3 row of 999 must disappear, while the period-4 row of 16 stays because
            // only period 3 is imported. Importing twice still leaves one period-3 row.
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2016, 3, 7, 21, 999), (2016, 4, 7, 21, 16)");
            string sPath = MaterBook();
            using (BaseSet.CB_MaterMoneyCost f = new BaseSet.CB_MaterMoneyCost())
            {
                f.Show();
                Import(f, sPath, "材料成本导入");
                Import(f, sPath, "材料成本导入");
            }
            DataTable t = TestUtil.Query("select HPeriod, HMoney from CB_MaterMoneyCost order by HPeriod");
            Assert.Equal("3 25|4 16", string.Join("|", t.Rows.Cast<DataRow>().Select(Row)));
        }

        [Fact]
        public void NamesAreLookedUp()
        {
            BaseData();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMat = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Process_View oPro = new DAL.ClsGy_Process_View();
            Assert.True(oDept.GetInfoByName("一车间") && oMat.GetInfoByName("产品A") && oPro.GetInfoByName("装配"));
            Assert.Equal(new long[] { 7, 21, 5 }, new[] { oDept.omodel.HItemID, oMat.omodel.HItemID, oPro.omodel.HItemID });
            Assert.Equal("D07", oDept.omodel.HNumber);
            // Each lookup searches only its own table, so a name known only in another table
            // returns false.
            Assert.False(oDept.GetInfoByName("产品A") || oMat.GetInfoByName("一车间") || oPro.GetInfoByName("喷漆"));
        }

        [Fact]
        public void AWorkbookWithoutSheet1OrAFileThatIsNoWorkbookIsRefused()
        {
            BaseData();
            string sNoWorkbook = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            File.WriteAllText(sNoWorkbook, "年,月\n");
            foreach (Form f in new Form[] { new BaseSet.CB_MaterMoneyCost(), new BaseSet.CB_PayMoneyCost() })
            {
                using (f)
                {
                    f.Show();
                    // Answers in order: choose a workbook whose only sheet is named 数据,
                    // acknowledge the failure, then choose a text file with an .xls name.
                    using (TestUtil.Person p = TestUtil.Answer(Choose(Workbook("数据", MaterHead)), TestUtil.Reply(DialogResult.OK), Choose(sNoWorkbook)))
                    {
                        Open(f);
                        Open(f);
                        // The first message includes the reader's error for the missing Sheet1
                        // table. For the file that is not a workbook, only the fixed prefix is
                        // checked.
                        Assert.Equal("引入EXCEL数据失败！请与管理员联系！Microsoft Jet 数据库引擎找不到对象'Sheet1$'。", p.Seen[0]);
                        Assert.StartsWith("引入EXCEL数据失败！请与管理员联系！", p.Seen[1]);
                    }
                    Assert.Null(TestUtil.Get<DataGridView>(f, "grdmain").DataSource);
                }
            }
        }

        [Fact]
        public void ACsvFileIsImported()
        {
            BaseData();
            string sPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // Comma-separated text with the wage headings: two period-3 rows and one period-4 row.
            File.WriteAllText(sPath, string.Join(",", PayHead) + "\n2016,3,人工,一车间,产品A,5,3,3,4,2,15,60,0.25,装配,2.8\n"
                + "2016,3,人工,一车间,产品A,2,3,3,3,3,6,60,0.1,装配,2.8\n2016,4,人工,一车间,产品A,1,3,3,3,3,3,60,0.05,装配,2.8\n");
            using (BaseSet.CB_PayMoneyCost f = new BaseSet.CB_PayMoneyCost())
            {
                f.Show();
                Import(f, sPath, "工资成本导入");
            }
            DataTable t = TestUtil.Query("select HYear, HPeriod, HDeptID, HMaterID, HProcID, HQty, HMoney, HFixPrice from CB_PayMoneyCost order by HQty");
            // Both period-3 rows are saved, sorted by quantity 2 and 5, and the period-4 row is
            // left out.
            Assert.Equal("2016 3 7 21 5 2 6 2.8|2016 3 7 21 5 5 15 2.8", string.Join("|", t.Rows.Cast<DataRow>().Select(Row)));
        }

        [Fact]
        public void NothingIsDeletedWithoutRowsToImportOrWithUnknownNamesTurnedDown()
        {
            BaseData();
            TestUtil.Exec("insert into CB_MaterMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HMoney) values (2016, 3, 7, 21, 999)");
            TestUtil.Exec("insert into CB_PayMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HProcID, HMoney) values (2016, 3, 7, 21, 5, 888)");
            using (BaseSet.CB_MaterMoneyCost f = new BaseSet.CB_MaterMoneyCost())
            {
                f.Show();
                // Import before any file is loaded reports that there is nothing to import.
                Assert.Equal(new[] { "没有可导入的数据" }, Click(f, "材料成本导入", "3", TestUtil.Reply(DialogResult.OK)));
                Load(f, MaterBook());
                // Declining the question about the 产品X row stops the import and leaves the grid
                // bound.
                Assert.Equal(new[] { "有1行的部门或产品不存在，不会导入，是否继续？" }, Click(f, "材料成本导入", "3", TestUtil.Reply(DialogResult.Cancel)));
                Assert.NotNull(TestUtil.Get<DataGridView>(f, "grdmain").DataSource);
            }
            using (BaseSet.CB_PayMoneyCost f = new BaseSet.CB_PayMoneyCost())
            {
                f.Show();
                Load(f, Workbook("Sheet1", PayHead,
                    new object[] { 2016, 3, "人工", "一车间", "产品A", 5, 3, 3, 4, 2, 15, 60, 0.25, "装配", 2.8 },
                    new object[] { 2016, 4, "人工", "一车间", "产品A", 5, 3, 3, 4, 2, 15, 60, 0.25, "装配", 2.8 },
                    new object[] { 2016, 4, "人工", "一车间", "产品A", 1, 3, 3, 3, 3, 3, 60, 0.05, "装配", 2.8 }));
                Assert.Equal(new[] { "请选择导入模板" }, Click(f, null, "3", TestUtil.Reply(DialogResult.OK)));
                // No sheet row is in period 5, so there is nothing to import.
                Assert.Equal(new[] { "没有可导入的数据" }, Click(f, "工资成本导入", "5", TestUtil.Reply(DialogResult.OK)));
                Assert.NotNull(TestUtil.Get<DataGridView>(f, "grdmain").DataSource);
            }
            // The seeded 999 and 888 rows survive every refused import.
            Assert.Equal(999m, TestUtil.Query("select HMoney from CB_MaterMoneyCost").Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal(888m, TestUtil.Query("select HMoney from CB_PayMoneyCost").Rows.Cast<DataRow>().Single()[0]);
        }
    }
}
