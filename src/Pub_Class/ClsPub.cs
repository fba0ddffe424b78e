using System;
using System.Data;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 公共函数: 类型转换, 当前用户, 权限检查
    /// </summary>
    public static class ClsPub
    {
        /// <summary>对话框返回标志</summary>
        public enum Enum_OKTag
        {
            OK = 0,
            Cancel = 1
        }

        /// <summary>单据状态: 新增, 修改(Old), 检查(只读)</summary>
        public enum Enum_BillStatus
        {
            New = 0,
            Old = 1,
            检查 = 2
        }

        public static string sExeReturnInfo = "";
        public static string CurUserName = "";

        public static string isStrNull(object oValue)
        {
            if (oValue == null || oValue is DBNull)
            {
                return "";
            }
            return oValue.ToString().Trim();
        }

        public static double isDoule(object oValue)
        {
            double d;
            return double.TryParse(isStrNull(oValue), out d) ? d : 0;
        }

        public static long isLong(object oValue)
        {
            return Convert.ToInt64(Math.Round(isDoule(oValue)));
        }

        public static int isInt(object oValue)
        {
            return Convert.ToInt32(Math.Round(isDoule(oValue)));
        }

        /// <summary>
        /// 权限检查: 用户在权限表(Gy_UserRight)中有该权限时返回true; 否则返回false, bShowMsg时提示
        /// </summary>
        public static bool Security_Log(string sRightName, int iType, bool bShowMsg, string sUserName)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturn = "";
            DataSet ds = oCn.RunProcReturn("select HRightName from Gy_UserRight where HUserName=@p0 and HRightName=@p1", "Gy_UserRight", ref sReturn, sUserName, sRightName);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            if (bShowMsg)
            {
                MessageBox.Show("用户 " + sUserName + " 没有权限: " + sRightName + " " + sReturn, "提示");
            }
            return false;
        }
    }
}
