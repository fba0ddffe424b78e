// Stand-in for Grid++Report (grproLib), a COM report renderer that cannot be had here.
// A template is a text file of lines "Field=名称,名称" (page fields) and "Column=名称,名称" (detail columns).
// Print and PrintPreview raise FetchRecord (detail records) and BeforePostRecord (fields), then write
// the page as text to a new file in the folder that the setting PrintDir names (beside the program).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace grproLib
{
    public delegate void _IGridppReportEvents_BeforePostRecordEventHandler();
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public class IGRField
    {
        public string Name;
        public string AsString { get; set; }
    }

    public class IGRRecordset
    {
        internal readonly List<IGRField> Fields = new List<IGRField>();
        internal readonly List<string[]> Rows = new List<string[]>();
        public IGRField FieldByName(string sName) { return Fields.Find(f => f.Name == sName); }
        public void Append() { Fields.ForEach(f => f.AsString = ""); }
        public void Post() { Rows.Add(Fields.Select(f => f.AsString).ToArray()); }
    }

    public class IGRDetailGrid
    {
        public IGRRecordset Recordset = new IGRRecordset();
    }

    public class GridppReport
    {
        public event _IGridppReportEvents_BeforePostRecordEventHandler BeforePostRecord;
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        public IGRDetailGrid DetailGrid = new IGRDetailGrid();
        private readonly List<IGRField> Fields = new List<IGRField>();
        private string sTitle = "";

        public bool LoadFromFile(string sPathFile)
        {
            sTitle = Path.GetFileNameWithoutExtension(sPathFile);
            foreach (string[] a in File.ReadAllLines(sPathFile).Select(s => s.Split('=')).Where(a => a.Length == 2))
            {
                (a[0].Trim() == "Column" ? DetailGrid.Recordset.Fields : Fields).AddRange(a[1].Split(',').Select(s => new IGRField { Name = s.Trim() }));
            }
            return true;
        }

        public IGRField FieldByName(string sName) { return Fields.Find(f => f.Name == sName); }

        /// <summary>
        /// bShowDialog is ignored, as is bShowModal below, so no dialog or preview window opens. In
        /// Grid++Report these arguments choose whether a print dialog is shown and whether the
        /// preview is modal.
        /// </summary>
        public void Print(bool bShowDialog) { Sub_WritePage("打印"); }

        public void PrintPreview(bool bShowModal) { Sub_WritePage("预览"); }

        private void Sub_WritePage(string sHow)
        {
            IGRRecordset oRs = DetailGrid.Recordset;
            oRs.Rows.Clear();
            Fields.ForEach(f => f.AsString = "");
            FetchRecord?.Invoke();
            BeforePostRecord?.Invoke();
            List<string> aLine = new List<string> { sHow + ": " + sTitle };
            aLine.AddRange(Fields.Select(f => f.Name + ": " + f.AsString));
            aLine.Add(string.Join("\t", oRs.Fields.Select(f => f.Name)));
            aLine.AddRange(oRs.Rows.Select(r => string.Join("\t", r)));
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PrintDir"]);
            Directory.CreateDirectory(sDir);
            int i = 1;
            while (File.Exists(Path.Combine(sDir, i.ToString("D4") + ".txt"))) i++;
            File.WriteAllLines(Path.Combine(sDir, i.ToString("D4") + ".txt"), aLine);
        }
    }
}
