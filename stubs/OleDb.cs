// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0, Excel 8.0) behind System.Data.OleDb,
// which Mono does not implement. Fill reads the workbook named by "Data Source=" with ExcelDataReader:
// the sheet named in "[Sheet1$]", first row as column names, every cell as text (IMEX=1).
// Code page 1252 of old .xls files comes from Mono's I18N.West (a dependency of mono-devel).
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal string sPath;

        public OleDbConnection(string sConnectionString)
        {
            sPath = Regex.Match(sConnectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        public void Open()
        {
            if (!File.Exists(sPath)) throw new FileNotFoundException("找不到文件 '" + sPath + "'。", sPath);
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sSheet;
        private readonly OleDbConnection oConn;

        public OleDbDataAdapter(string sSelect, OleDbConnection oConn)
        {
            sSheet = Regex.Match(sSelect, @"\[(.*)\$\]").Groups[1].Value;
            this.oConn = oConn;
        }

        public int Fill(DataSet ds)
        {
            using (FileStream fs = new FileStream(oConn.sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader r = ExcelReaderFactory.CreateReader(fs))
            {
                while (!string.Equals(r.Name, sSheet, StringComparison.OrdinalIgnoreCase))
                {
                    if (!r.NextResult()) throw new InvalidOperationException("Microsoft Jet 数据库引擎找不到对象'" + sSheet + "$'。");
                }
                DataTable dt = ds.Tables.Add("Table");
                if (!r.Read()) return 0;
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string sName = Convert.ToString(r.GetValue(i), CultureInfo.CurrentCulture);
                    dt.Columns.Add(sName == "" ? "F" + (i + 1) : sName, typeof(string));
                }
                while (r.Read())
                {
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (r.GetValue(i) != null) dr[i] = Convert.ToString(r.GetValue(i), CultureInfo.CurrentCulture);
                    }
                    dt.Rows.Add(dr);
                }
                return dt.Rows.Count;
            }
        }
    }
}
