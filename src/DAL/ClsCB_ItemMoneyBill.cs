/*
 * Reads and writes fee bills, with the header in CB_ItemMoneyBillMain and the lines in
 * CB_ItemMoneyBillSub, linked by HInterID. ShowBill loads one bill into omodel and DetailColl.
 * AddBill and ModifyBill write omodel and then rewrite every line from DetailColl. CheckBill and
 * AbandonCheck set or clear HChecker; their _Tmp variants first reload the bill through
 * Fun_CanChange, which replaces omodel and DetailColl. Failures return false, with the reason left
 * in sReturn wherever it is passed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>费用单表头 (CB_ItemMoneyBillMain)</summary>
    public class ClsCB_ItemMoneyBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public long HYear;
        public long HPeriod;
        public long HDeptID;
        public long HBillStatus;
        public string HChecker = "";
        public string HCloseMan = "";
        public string HDeleteMan = "";
    }

    /// <summary>费用单表体 (CB_ItemMoneyBillSub): 费用项目, 开始数值, 结束数值, 损耗, 数量, 单价, 金额</summary>
    public class ClsCB_ItemMoneyBillSub
    {
        public long HItemID;
        public double HBeginQty;
        public double HEndQty;
        public double HMissQty;
        public double HQty;
        public double HPrice;
        public double HMoney;
    }

    /// <summary>费用单: 读取, 新增, 修改, 删除, 审核, 反审核</summary>
    public class ClsCB_ItemMoneyBill
    {
        public ClsCB_ItemMoneyBillMain omodel = new ClsCB_ItemMoneyBillMain();
        public List<ClsCB_ItemMoneyBillSub> DetailColl = new List<ClsCB_ItemMoneyBillSub>();
        /// <summary>
        /// One connection helper shared by every call on this instance.
        /// </summary>
        ClsCN oCn = new ClsCN();

        /// <summary>读取单据(表头到omodel, 表体到DetailColl)</summary>
        public bool ShowBill(long lID, ref string sReturn)
        {
            // A null DataSet means the query failed and sReturn keeps its message; an empty result
            // means the bill is missing and gets its own message.
            DataSet ds = oCn.RunProcReturn("select * from CB_ItemMoneyBillMain where HInterID=@p0", "CB_ItemMoneyBillMain", ref sReturn, lID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                if (ds != null) { sReturn = "单据不存在"; }
                return false;
            }
            DataRow r = ds.Tables[0].Rows[0];
            // A fresh object, so no field of a previously loaded bill carries over.
            omodel = new ClsCB_ItemMoneyBillMain();
            omodel.HInterID = ClsPub.isLong(r["HInterID"]);
            omodel.HBillNo = ClsPub.isStrNull(r["HBillNo"]);
            // A NULL date becomes today.
            omodel.HDate = r["HDate"] is DBNull ? DateTime.Today : Convert.ToDateTime(r["HDate"]);
            omodel.HYear = ClsPub.isLong(r["HYear"]);
            omodel.HPeriod = ClsPub.isLong(r["HPeriod"]);
            omodel.HDeptID = ClsPub.isLong(r["HDeptID"]);
            omodel.HBillStatus = ClsPub.isLong(r["HBillStatus"]);
            omodel.HChecker = ClsPub.isStrNull(r["HChecker"]);
            omodel.HCloseMan = ClsPub.isStrNull(r["HCloseMan"]);
            omodel.HDeleteMan = ClsPub.isStrNull(r["HDeleteMan"]);
            // HEntryID order reproduces the order in which Fun_SaveEntries numbered the lines.
            ds = oCn.RunProcReturn("select * from CB_ItemMoneyBillSub where HInterID=@p0 order by HEntryID", "CB_ItemMoneyBillSub", ref sReturn, lID);
            if (ds == null) { return false; }
            DetailColl = new List<ClsCB_ItemMoneyBillSub>();
            foreach (DataRow s in ds.Tables[0].Rows)
            {
                ClsCB_ItemMoneyBillSub o = new ClsCB_ItemMoneyBillSub();
                o.HItemID = ClsPub.isLong(s["HItemID"]);
                o.HBeginQty = ClsPub.isDoule(s["HBeginQty"]);
                o.HEndQty = ClsPub.isDoule(s["HEndQty"]);
                o.HMissQty = ClsPub.isDoule(s["HMissQty"]);
                o.HQty = ClsPub.isDoule(s["HQty"]);
                o.HPrice = ClsPub.isDoule(s["HPrice"]);
                o.HMoney = ClsPub.isDoule(s["HMoney"]);
                DetailColl.Add(o);
            }
            return true;
        }

        /// <summary>建议单据号: FY + 年 + 月(两位) + 当月流水号(三位)</summary>
        public string Fun_GetBillNo(long lYear, long lPeriod)
        {
            // Example: with lPeriod 3 and existing numbers of that period ending 03001 and 03007,
            // lMax becomes 7 and the result ends 03008.
            string sHead = "FY" + lYear.ToString() + lPeriod.ToString("00");
            long lMax = 0;
            DataSet ds = oCn.RunProcReturn("select HBillNo from CB_ItemMoneyBillMain where HBillNo like @p0", "CB_ItemMoneyBillMain", sHead + "%");
            if (ds != null)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    // LIKE matches every number starting with the head; the text after the head is
                    // parsed as the serial.
                    lMax = Math.Max(lMax, ClsPub.isLong(ClsPub.isStrNull(r[0]).Substring(sHead.Length)));
                }
            }
            // "000" pads to three digits; past 999 the serial simply grows longer.
            return sHead + (lMax + 1).ToString("000");
        }

        /// <summary>新增: HInterID = max+1, 制单人为当前用户, HBillStatus 1, 未审核</summary>
        public bool AddBill(ref string sReturn)
        {
            // The new ID is the current maximum plus 1, or 1 on an empty table thanks to COALESCE.
            DataSet ds = oCn.RunProcReturn("select COALESCE(max(HInterID),0)+1 from CB_ItemMoneyBillMain", "CB_ItemMoneyBillMain", ref sReturn);
            if (ds == null) { return false; }
            omodel.HInterID = ClsPub.isLong(ds.Tables[0].Rows[0][0]);
            // Status 1 is set both in the model and as a literal in the insert.
            omodel.HBillStatus = 1;
            if (!oCn.RunProc("insert into CB_ItemMoneyBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HDeptID, HBillStatus, HMaker) values (@p0, @p1, @p2, @p3, @p4, @p5, 1, @p6)",
                ref sReturn, omodel.HInterID, omodel.HBillNo, omodel.HDate, omodel.HYear, omodel.HPeriod, omodel.HDeptID, ClsPub.CurUserName))
            {
                return false;
            }
            // Lines are written only after the header insert succeeds.
            return Fun_SaveEntries(ref sReturn);
        }

        /// <summary>修改: 表头更新, 表体重写</summary>
        public bool ModifyBill(ref string sReturn)
        {
            // Only these header fields change; status, checker, close and void fields are left as
            // they are.
            if (!oCn.RunProc("update CB_ItemMoneyBillMain set HBillNo=@p0, HDate=@p1, HYear=@p2, HPeriod=@p3, HDeptID=@p4 where HInterID=@p5",
                ref sReturn, omodel.HBillNo, omodel.HDate, omodel.HYear, omodel.HPeriod, omodel.HDeptID, omodel.HInterID))
            {
                return false;
            }
            return Fun_SaveEntries(ref sReturn);
        }

        private bool Fun_SaveEntries(ref string sReturn)
        {
            // All lines are deleted and reinserted with HEntryID 1..n in DetailColl order; an
            // empty DetailColl leaves the bill with no lines.
            if (!oCn.RunProc("delete from CB_ItemMoneyBillSub where HInterID=@p0", ref sReturn, omodel.HInterID)) { return false; }
            for (int i = 0; i < DetailColl.Count; i++)
            {
                ClsCB_ItemMoneyBillSub o = DetailColl[i];
                if (!oCn.RunProc("insert into CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HMissQty, HQty, HPrice, HMoney) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    ref sReturn, omodel.HInterID, i + 1, o.HItemID, o.HBeginQty, o.HEndQty, o.HMissQty, o.HQty, o.HPrice, o.HMoney))
                {
                    return false;
                }
            }
            return true;
        }

        public bool DeleteBill(long lID, ref string sReturn)
        {
            // && stops early: the header is deleted only if deleting the lines succeeded.
            return oCn.RunProc("delete from CB_ItemMoneyBillSub where HInterID=@p0", ref sReturn, lID)
                && oCn.RunProc("delete from CB_ItemMoneyBillMain where HInterID=@p0", ref sReturn, lID);
        }

        /// <summary>审核: 审核人为当前用户, 审核日期</summary>
        public bool CheckBill(long lID, ref string sReturn)
        {
            // HCheckDate comes from the database server's clock.
            return oCn.RunProc("update CB_ItemMoneyBillMain set HChecker=@p0, HCheckDate=CURRENT_TIMESTAMP where HInterID=@p1", ref sReturn, ClsPub.CurUserName, lID);
        }

        /// <summary>反审核: 清除审核人与审核日期</summary>
        public bool AbandonCheck(long lID, ref string sReturn)
        {
            return oCn.RunProc("update CB_ItemMoneyBillMain set HChecker='', HCheckDate=NULL where HInterID=@p0", ref sReturn, lID);
        }

        /// <summary>明细列表逐行审核: 已审核的单据不变, 算作完成; 已关闭, 已作废的单据拒绝, 原因在sReturn</summary>
        public bool CheckBill_Tmp(long lID, ref string sReturn)
        {
            if (!Fun_CanChange(lID, ref sReturn)) { return false; }
            // omodel was just reloaded by Fun_CanChange; an already checked bill returns true
            // without an update.
            return omodel.HChecker != "" || CheckBill(lID, ref sReturn);
        }

        /// <summary>明细列表逐行反审核: 未审核的单据不变, 算作完成; 已关闭, 已作废的单据拒绝, 原因在sReturn</summary>
        public bool AbandonCheck_Tmp(long lID, ref string sReturn)
        {
            if (!Fun_CanChange(lID, ref sReturn)) { return false; }
            // An unchecked bill returns true without an update.
            return omodel.HChecker == "" || AbandonCheck(lID, ref sReturn);
        }

        private bool Fun_CanChange(long lID, ref string sReturn)
        {
            if (!ShowBill(lID, ref sReturn)) { return false; }
            // Closed is tested first, so a bill that is both closed and voided is reported as
            // closed.
            if (omodel.HCloseMan != "") { sReturn = "单据" + omodel.HBillNo + "已关闭!"; }
            else if (omodel.HDeleteMan != "") { sReturn = "单据" + omodel.HBillNo + "已作废!"; }
            else { return true; }
            return false;
        }
    }
}
