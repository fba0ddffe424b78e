// Stand-in for the Jet OLE DB provider behind System.Data.OleDb: filled by issue 5.
namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string sConnectionString) { }
        public void Open() { }
    }
    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string sSelect, OleDbConnection oConn) { }
        public int Fill(DataSet ds) { return 0; }
    }
}
