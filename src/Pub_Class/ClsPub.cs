/*
 * Static helpers shared by the forms: conversions of cell and database values that tolerate null,
 * an amount-to-capital-figures writer, and a rights check that queries Gy_UserRight through ClsCN.
 * sExeReturnInfo is the shared error text that ClsCN's overloads without a ref argument write to.
 */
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
            // Parses the trimmed text in the current culture, and anything that does not parse
            // gives 0: " 12.5 " gives 12.5, while "abc" or null gives 0.
            return double.TryParse(isStrNull(oValue), out d) ? d : 0;
        }

        public static long isLong(object oValue)
        {
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; a value outside
            // the long range throws OverflowException.
            return Convert.ToInt64(Math.Round(isDoule(oValue)));
        }

        public static int isInt(object oValue)
        {
            return Convert.ToInt32(Math.Round(isDoule(oValue)));
        }

        /// <summary>
        /// 金额转大写, 到分为止: 1234.5 → 壹仟贰佰叁拾肆元伍角整, 10.05 → 壹拾元零伍分, 0 → 零元整
        /// </summary>
        public static string Fun_MoneyToUpper(double dMoney)
        {
            // The amount becomes whole fen with the sign dropped, rounding halves away from zero;
            // each digit is then named by its position p from the right.
            string sNum = Math.Round(Math.Abs(dMoney) * 100, MidpointRounding.AwayFromZero).ToString("0");
            string sReturn = "";
            bool bZero = false, bSection = false;
            for (int i = 0; i < sNum.Length; i++)
            {
                int p = sNum.Length - 1 - i; // 0 分, 1 角, 2 元, 3 拾 ...
                int d = sNum[i] - '0';
                if (d == 0) { bZero = true; }
                else
                {
                    // A run of zeros yields a single 零 before the next non-zero digit, and none at
                    // the start.
                    sReturn += (bZero && sReturn != "" ? "零" : "") + "零壹贰叁肆伍陆柒捌玖"[d] + (p < 2 ? "分角".Substring(p, 1) : new[] { "", "拾", "佰", "仟" }[(p - 2) % 4]);
                    bZero = false;
                    bSection = true;
                }
                // 元, 万, 亿 close a group of four digits; 万 and 亿 only when the group has a digit
                if (p >= 2 && (p - 2) % 4 == 0 && (bSection || (p == 2 && sReturn != "")))
                {
                    // For 100000, the digits 10000000 give 壹拾, then 万 at p 6 because its group
                    // held the 1, then 元 at p 2 with an empty group because text precedes it,
                    // giving 壹拾万元整. For 100000000 the empty 万 group is skipped, giving 壹亿元整.
                    sReturn += new[] { "元", "万", "亿", "万" }[(p - 2) / 4 % 4];
                    bSection = false;
                }
            }
            if (sReturn == "") { return "零元整"; }
            return (dMoney < 0 ? "负" : "") + sReturn + (sNum.EndsWith("0") ? "整" : "");
        }

        /// <summary>
        /// 权限检查: 用户在权限表(Gy_UserRight)中有该权限时返回true; 否则返回false, bShowMsg时提示
        /// </summary>
        public static bool Security_Log(string sRightName, int iType, bool bShowMsg, string sUserName)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturn = "";
            // A failed query returns null and so also gives false; the database error then stands
            // in sReturn and ends the message.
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
