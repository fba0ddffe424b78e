// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb, which Mono does
// not implement. Excel 8.0: Open opens the workbook named by "Data Source=" with ExcelDataReader and holds it
// until Close (a file that is no workbook fails there); Fill reads the sheet named in "[Sheet1$]".
// text (FMT=Delimited): "Data Source=" is a folder and Fill reads the file named in "[name.csv]" of it.
// First row as column names, every cell as text (IMEX=1). Code page 1252 of old .xls files comes from Mono's
// I18N.West (a dependency of mono-devel); a csv without BOM is read in the system code page, as Jet does.
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal string sPath;
        internal bool bText;
        internal IExcelDataReader oReader;

        public OleDbConnection(string sConnectionString)
        {
            sPath = Regex.Match(sConnectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            bText = Regex.IsMatch(sConnectionString, "Extended Properties='?text", RegexOptions.IgnoreCase);
        }

        public void Open()
        {
            if (bText) return;
            if (!File.Exists(sPath)) throw new FileNotFoundException("找不到文件 '" + sPath + "'。", sPath);
            FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try { oReader = ExcelReaderFactory.CreateReader(fs); }
            catch { fs.Dispose(); throw; }
        }

        public void Close()
        {
            if (oReader != null) oReader.Dispose();
            oReader = null;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sSheet;
        private readonly OleDbConnection oConn;

        public OleDbDataAdapter(string sSelect, OleDbConnection oConn)
        {
            sSheet = Regex.Match(sSelect, @"\[(.*?)\$?\]").Groups[1].Value;
            this.oConn = oConn;
        }

        public int Fill(DataSet ds)
        {
            if (oConn.bText)
            {
                using (IExcelDataReader c = ExcelReaderFactory.CreateCsvReader(new FileStream(Path.Combine(oConn.sPath, sSheet), FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                    new ExcelReaderConfiguration { FallbackEncoding = Text.Encoding.Default })) return Fill(ds, c);
            }
            IExcelDataReader r = oConn.oReader;
            r.Reset();
            while (!string.Equals(r.Name, sSheet, StringComparison.OrdinalIgnoreCase))
            {
                if (!r.NextResult()) throw new InvalidOperationException("Microsoft Jet 数据库引擎找不到对象'" + sSheet + "$'。");
            }
            return Fill(ds, r);
        }

        private static int Fill(DataSet ds, IExcelDataReader r)
        {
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
