// Stand-in for Grid++Report (grproLib), a COM report renderer: filled by issue 4.
namespace grproLib
{
    public delegate void _IGridppReportEvents_BeforePostRecordEventHandler();
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();
    public class IGRField { public string AsString { get; set; } }
    public class GridppReport
    {
        public event _IGridppReportEvents_BeforePostRecordEventHandler BeforePostRecord;
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        public bool LoadFromFile(string sPathFile) { return true; }
        public IGRField FieldByName(string sName) { return null; }
        public void Print(bool bShowDialog) { }
        public void PrintPreview(bool bShowModal) { }
    }
}
