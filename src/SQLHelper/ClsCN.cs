/*
 * Runs SQL on the database named by an App.config connection string, opening a fresh connection
 * through the configured provider factory for each call and closing it when the call ends.
 * Argument values bind in order to positional parameters. Every exception is caught and turned
 * into false or null, with its message in the ref text. ClsCNK3 only changes which connection
 * string is used.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Pub_Class;

namespace SQLHelper
{
    /// <summary>
    /// 数据库连接: 连接字符串"HX"(App.config), 经DbProviderFactories打开
    /// 失败时返回null(或false), 错误信息放在ref参数(ClsPub.sExeReturnInfo)
    /// 自己的SQL以参数传值: @p0, @p1 ...
    /// </summary>
    public class ClsCN
    {
        protected string sConnName = "HX";

        private DbConnection Fun_Open(out DbProviderFactory oFactory)
        {
            ConnectionStringSettings oSet = ConfigurationManager.ConnectionStrings[sConnName];
            // A name missing from App.config leaves oSet null and throws here, inside the callers'
            // try, so the failure comes back as false or null.
            oFactory = DbProviderFactories.GetFactory(oSet.ProviderName);
            DbConnection oConn = oFactory.CreateConnection();
            oConn.ConnectionString = oSet.ConnectionString;
            oConn.Open();
            return oConn;
        }

        private static DbCommand Fun_Command(DbConnection oConn, string sSQL, object[] oValues)
        {
            DbCommand oCmd = oConn.CreateCommand();
            oCmd.CommandText = sSQL;
            for (int i = 0; i < oValues.Length; i++)
            {
                DbParameter oPar = oCmd.CreateParameter();
                oPar.ParameterName = "@p" + i;
                // null becomes DBNull.Value so that the database receives SQL NULL; value i binds
                // to "@p" + i, so the second value binds to @p1.
                oPar.Value = oValues[i] ?? DBNull.Value;
                oCmd.Parameters.Add(oPar);
            }
            return oCmd;
        }

        public bool RunProc(string sSQL, params object[] oValues)
        {
            return RunProc(sSQL, ref ClsPub.sExeReturnInfo, oValues);
        }

        public bool RunProc(string sSQL, ref string sReturn, params object[] oValues)
        {
            try
            {
                DbProviderFactory oFactory;
                using (DbConnection oConn = Fun_Open(out oFactory))
                {
                    Fun_Command(oConn, sSQL, oValues).ExecuteNonQuery();
                }
                // sReturn is cleared on success, so the message from an earlier failure does not
                // linger in the shared text.
                sReturn = "";
                return true;
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
        }

        public DataSet RunProcReturn(string sSQL, string sTableName, params object[] oValues)
        {
            return RunProcReturn(sSQL, sTableName, ref ClsPub.sExeReturnInfo, oValues);
        }

        public DataSet RunProcReturn(string sSQL, string sTableName, ref string sReturn, params object[] oValues)
        {
            try
            {
                DbProviderFactory oFactory;
                using (DbConnection oConn = Fun_Open(out oFactory))
                {
                    DbDataAdapter oAdapter = oFactory.CreateDataAdapter();
                    oAdapter.SelectCommand = Fun_Command(oConn, sSQL, oValues);
                    DataSet ds = new DataSet();
                    oAdapter.Fill(ds, sTableName);
                    sReturn = "";
                    // The DataSet holds its rows in memory, so it stays usable after the using
                    // block closes the connection.
                    return ds;
                }
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// K3数据库连接(连接字符串"K3")
    /// </summary>
    public class ClsCNK3 : ClsCN
    {
        public ClsCNK3()
        {
            // Fun_Open reads sConnName on every call, so setting it here points all the inherited
            // methods at K3.
            sConnName = "K3";
        }
    }
}
