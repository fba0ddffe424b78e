/*
 * Lists cost-fee records in a grid, adds a totals row and shows bill and record counts. It can
 * also print and preview those records through a report template, and launch a five-dialog
 * fee-sharing wizard. timer1 is enabled at design time and again by the refresh button. Each tick
 * turns it off, re-applies the saved grid layout and calls Display. Display builds SQL from the
 * query dialog (or from sDlgWhere), binds the result to grdMain and then redraws the counts and
 * the totals held in oSumGrid. Load must run before the first tick, because Display reads
 * frmCondition and Total relies on the grids wired into oSumGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using BLL;
using DAL;
using SQLHelper;

namespace CostM
{
    public partial class CB_ItemMoneyCostList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Query source in Display when sDlgWhere is set, table name for RunProcReturn, and the
        /// view handed to the query dialog.
        /// </summary>
        private const string ViewName = "h_v_CB_ItemMoneyCostList";
        /// <summary>
        /// Used as the window title, the caption label and the sBillModel passed to the template
        /// dialog.
        /// </summary>
        private const string ModCaption = "成本费用列表";
        /// <summary>
        /// Passed as sBillName to the template dialog by the set, print and preview buttons.
        /// </summary>
        public const string ModName = "1814";
        public const string ModRightName = "CB_ItemMoneyBill";
        public const string ModRightNameEdit = "CB_ItemMoneyBill_Edit";
        public const string ModRightNameCheck = "CB_ItemMoneyBill_Check";
        public const string ModRightNameClose = "CB_ItemMoneyBill_Close";
        public const string ModRightNameDelete = "CB_ItemMoneyBill_Delete";
        public const string ModRightNameMoney = "CB_ItemMoneyBill_Money";
        public const string ModRightNameQty = "CB_ItemMoneyBill_Qty";
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton dj;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripButton shc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton xc;
        private System.Windows.Forms.ToolStripButton hs;

        /// <summary>
        /// components owns timer1 and timer2, so disposing it here also disposes both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CB_ItemMoneyCostList));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.shc = new System.Windows.Forms.ToolStripButton();
            this.xc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.hs = new System.Windows.Forms.ToolStripButton();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(906, 53);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(692, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 53);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(24, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(24, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 12);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(98, 21);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.shc,
            this.xc,
            this.toolStripSeparator6,
            this.xz,
            this.dj,
            this.sc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.hs,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(906, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Visible = false;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(36, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Visible = false;
            this.set.Click += new System.EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator2.Visible = false;
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
            // 
            // shc
            // 
            this.shc.AutoSize = false;
            this.shc.Image = ((System.Drawing.Image)(resources.GetObject("shc.Image")));
            this.shc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shc.ImageTransparentColor = System.Drawing.Color.White;
            this.shc.Name = "shc";
            this.shc.Size = new System.Drawing.Size(36, 47);
            this.shc.Text = "上查";
            this.shc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.shc.Visible = false;
            this.shc.Click += new System.EventHandler(this.shc_Click);
            // 
            // xc
            // 
            this.xc.AutoSize = false;
            this.xc.Image = ((System.Drawing.Image)(resources.GetObject("xc.Image")));
            this.xc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xc.ImageTransparentColor = System.Drawing.Color.White;
            this.xc.Name = "xc";
            this.xc.Size = new System.Drawing.Size(36, 47);
            this.xc.Text = "下查";
            this.xc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xc.ToolTipText = "下查";
            this.xc.Visible = false;
            this.xc.Click += new System.EventHandler(this.xc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator6.Visible = false;
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Visible = false;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ((System.Drawing.Image)(resources.GetObject("dj.Image")));
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "单据";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Visible = false;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Visible = false;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(36, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Visible = false;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 103);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(906, 409);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(772, 146);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 512);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(906, 19);
            this.grdSum.TabIndex = 47;
            // 
            // hs
            // 
            this.hs.AutoSize = false;
            this.hs.Image = ((System.Drawing.Image)(resources.GetObject("hs.Image")));
            this.hs.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hs.ImageTransparentColor = System.Drawing.Color.White;
            this.hs.Name = "hs";
            this.hs.Size = new System.Drawing.Size(36, 47);
            this.hs.Text = "核算";
            this.hs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hs.Click += new System.EventHandler(this.hs_Click);
            // 
            // CB_ItemMoneyCostList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 531);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "CB_ItemMoneyCostList";
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CB_ItemMoneyCostList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region 引用对象
        DAL.ClsCB_ItemMoneyBill oBill = new DAL.ClsCB_ItemMoneyBill();
        #endregion

        #region 变量
        /// <summary>
        /// When not empty, Display ignores the dialog SQL and queries ViewName itself. The text is
        /// appended straight after the quick-filter fragment, so it has to begin with its own " and
        /// ...".
        /// </summary>
        public string sDlgWhere = "";
        //总额列表
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Only yl_Click assigns these two. HMainID holds the last bill sent to preview, and
        /// HMainID_New is the bill that ReportBeforePostRecord reads rows for.
        /// </summary>
        public long HMainID;
        public long HMainID_New;
        /// <summary>
        /// Null until the first print or preview; Sub_SetReport replaces it with a new report each
        /// time.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion

        #region  属性
        /// <summary>
        /// Created in Load and replaced on every query. Display reads its SqlStr, txtFrozenCol and
        /// cmbHComplete, so it must exist before Display runs.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        public CB_ItemMoneyBill billForm;
        #endregion
        #region  浏览设置初始化
        public CB_ItemMoneyCostList()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Applies the list layout saved under this form's Name to grdMain. Runs on Load and again
        /// on every timer1 tick.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);

        }
        /// <summary>
        /// Runs the query, rebinds grdMain, re-freezes columns and then redraws the counts and
        /// totals, in that order.
        /// </summary>
        private void Display()
        {

            ClsCN clsCN = new ClsCN();
            DataSet dsReturn;
            string sql = "";
            string sSqlQuick = "";
            // Fills the quick-filter fragment by ref; it is appended to whichever query form is
            // chosen below.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sSqlQuick);

            if (sDlgWhere == "")
            {
                // No query has been accepted in the dialog yet, so nothing runs and the grid keeps
                // its current rows.
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }

                // The quick filter is glued directly onto the dialog SQL, so that SQL must already
                // end inside a where clause. Rows are sorted by 年 then 月.
                sql = frmCondition.SqlStr + sSqlQuick + " order by 年,月 ";
            }
            else
            {
                // "Where 1=1" lets both appended fragments start with " and" whether or not they
                // are empty.
                sql = "Select * from " + ViewName + " Where 1=1 " + sSqlQuick + sDlgWhere + " order by  年,月";
            }
            // On a null result the message below appends whatever RunProcReturn left in
            // ClsPub.sExeReturnInfo.
            dsReturn = clsCN.RunProcReturn(sql, ViewName, ref ClsPub.sExeReturnInfo);
            if (dsReturn == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before the new DataSource is bound; DisplayGrid then
            // freezes iFrozenCol columns of the new layout.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = dsReturn.Tables[0].DefaultView;

            #region 计算合计

            string TotalCols = "";
            TotalCols = DBUtility.Gy_BaseFun.GetTotalCols(dsReturn);
            // GetTotalCols returns a comma-separated list of column names that oSumGrid will sum.
            // An empty list splits into a single empty name.
            string[] sCols = TotalCols.Split(',');
            oSumGrid.BuildTotalCols(sCols);

            #endregion

            // The frozen-column count is typed by the user in the query dialog and parsed with
            // ClsPub.isInt.
            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sComplete = frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, Name, sComplete, iFrozenCol);
            // Counts and totals come last, after DisplayGrid has settled the columns they index.
            GraphLine();
            Total();
        }

        /// <summary>
        /// timer1 acts as a one-shot. It is disabled first so it does not tick again while the
        /// query runs; the default 100 ms interval delays the first load until after the form has
        /// opened.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 事件
        /// <summary>
        /// Re-arms timer1, which re-applies the layout and reruns Display with the same dialog
        /// conditions.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        private void Sub_ShowBill()
        {
        }
        /// <summary>
        /// Looks up a column index in grdMain by column name.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
        /// <summary>
        /// Wires grdMain and grdSum into oSumGrid, which Total needs. The data itself loads later,
        /// on the first timer1 tick.
        /// </summary>
        private void CB_ItemMoneyCostList_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// The old dialog is disposed and a fresh one shown, so each query starts from a newly
        /// built dialog. Display runs only when the dialog leaves Tag as "OK"; SetCondition
        /// pre-sets it to "" so a cancel fails the test.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition.Dispose();
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        /// <summary>
        /// Resets the result tag and tells the dialog which view and module name to build its SQL
        /// for.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, String ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {

        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
        }

        /// <summary>
        /// Saves the current column widths under this form's Name; mrlk restores the default layout
        /// for the same Name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void GraphLine()
        {
            // GraphLine needs both the hmainid and hsubid columns. It returns the number of
            // distinct bills through lBillCount, while the record count is the raw number of grid rows.
            int iColMainID = Fun_GetCol("hmainid");
            int iColSubID = Fun_GetCol("hsubid");
            string sComplete;
            sComplete = frmCondition.cmbHComplete.Text;
            long lBillCount = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iColMainID, iColSubID, sComplete, ref lBillCount);
            // The bill count comes from GraphLine's ref argument, while the record count is every
            // row in grdMain.
            lbldj.Text = "查询出 " + lBillCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
        }

        private void Sub_CheckBill()
        {

        }
        private void Sub_AbandonCheck()
        {

        }

        private void qsh_Click(object sender, EventArgs e)
        {
        }

        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// Runs on every repaint of grdMain, so GraphicsGrid is called far more often than Display.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// Skipped when the grid has no rows or no columns. Otherwise the sum grid is rebuilt
        /// against grdMain and the totals recomputed, which is why column-width changes and cell
        /// mouse-ups call it again.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Exports grdMain, using the window title as the export title.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Only opens the template dialog for this module; nothing is printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp openTmp = new Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();
        }
        /// <summary>
        /// After a template is accepted, the whole report is printed in one run. HMainID_New is not
        /// set here, so the bill fields use whatever value it already holds.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();

            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(openTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        /// <summary>
        /// Opens one preview each time the HMainID value changes while walking the rows in order,
        /// skipping rows whose ID is 0. IDs 5,5,7,5 give three previews: 5, 7 and 5 again. One
        /// preview per bill needs the rows grouped by bill.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();

            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(openTmp.sOpenTmp);

                HMainID = 0;
                HMainID_New = 0;

                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    // HMainID_New stays set while PrintPreview runs, so ReportBeforePostRecord
                    // fills the fields for that bill.
                    HMainID_New = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value);
                    if (HMainID_New != HMainID && HMainID_New != 0)
                    {
                        HMainID = HMainID_New;
                        Report.PrintPreview(true);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the bill fields from every grid row whose HMainID equals HMainID_New. Only the
        /// cost items 冷水, 热水 and 空调 add to the total. If an item appears on more than one row, the
        /// last row's readings win. For example, amounts of 12.5, 30 and 100 give dSum = 142.5.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // Column indexes are looked up once by their Chinese header names, which must match
            // the view's columns.
            int iColMonth = Fun_GetCol("会计月");
            int iColDate = Fun_GetCol("日期");
            int iColCode = Fun_GetCol("业户代码");
            int iColUser = Fun_GetCol("业户");
            int iColCost = Fun_GetCol("费用项目");
            int iColYl = Fun_GetCol("数量");
            int iColPrice = Fun_GetCol("单价");
            int iColMoney = Fun_GetCol("金额");
            int iColShh = Fun_GetCol("损耗");
            int iColS = Fun_GetCol("开始数值");
            int iColE = Fun_GetCol("结束数值");
            double dSum = 0.0;
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // Only rows belonging to the bill being previewed are read.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HMainID")].Value) == HMainID_New)
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColCost].Value) == "冷水")
                    {
                        Report.FieldByName("冷水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColS].Value);
                        Report.FieldByName("冷水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColE].Value);
                        Report.FieldByName("冷水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColYl].Value);
                        Report.FieldByName("冷水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColShh].Value);
                        Report.FieldByName("冷水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("冷水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        // Each matching 冷水, 热水 or 空调 row adds its 金额 to dSum; rows with any other
                        // item add nothing.
                        dSum = dSum + ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColCost].Value) == "热水")
                    {
                        Report.FieldByName("热水开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColS].Value);
                        Report.FieldByName("热水结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColE].Value);
                        Report.FieldByName("热水用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColYl].Value);
                        Report.FieldByName("热水损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColShh].Value);
                        Report.FieldByName("热水单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("热水金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        dSum = dSum + ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }
                    else if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iColCost].Value) == "空调")
                    {
                        Report.FieldByName("空调开始数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColS].Value);
                        Report.FieldByName("空调结束数值").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColE].Value);
                        Report.FieldByName("空调用量").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColYl].Value);
                        Report.FieldByName("空调损耗").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColShh].Value);
                        Report.FieldByName("空调单价").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColPrice].Value);
                        Report.FieldByName("空调金额").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMoney].Value);
                        dSum = dSum + ClsPub.isDoule(grdMain.Rows[i].Cells[iColMoney].Value);
                    }
                

                    // These header fields sit outside the item branches, so every matching row
                    // overwrites them, whatever its item. After the last row they hold that row's
                    // values, and the two amount fields show the full sum.
                    Report.FieldByName("月").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColMonth].Value);
                    Report.FieldByName("业户编号").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColCode].Value);
                    Report.FieldByName("业户").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColUser].Value);
                    Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[i].Cells[iColDate].Value);
                    // Fun_MoneyToUpper turns dSum into the uppercase money text; 小写金额 uses
                    // dSum.ToString() unformatted.
                    Report.FieldByName("大写金额").AsString = ClsPub.Fun_MoneyToUpper(dSum);
                    Report.FieldByName("小写金额").AsString = dSum.ToString();
                }
            }
        }
        /// <summary>
        /// 创建报表, 装入模板(sOpenTmp: 模板文件), 挂上报表事件
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object on each call means the two handlers below are attached once to
            // that object.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // BeforePostRecord fills the per-bill fields from grdMain, and FetchRecord fills the
            // detail records.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies records from grdMain into the report, using the hidden grdPrint grid as a
            // helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }
        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {
        }
        #region 核算
        /// <summary>
        /// Runs the five fee-sharing dialogs as a wizard and disposes all of them when it ends.
        /// </summary>
        private void hs_Click(object sender, EventArgs e)
        {
            CB_ShareFees1 HFrmShareFees1 = new CB_ShareFees1();
            CB_ShareFees2 HFrmShareFees2 = new CB_ShareFees2();
            CB_ShareFees3 HFrmShareFees3 = new CB_ShareFees3();
            CB_ShareFees4 HFrmShareFees4 = new CB_ShareFees4();
            CB_ShareFees5 HFrmShareFees5 = new CB_ShareFees5();
            // The period starts at the current month number. The year list holds Y-2, Y-1, Y and
            // Y+1 for the current year Y, and index 2 selects Y.
            HFrmShareFees3.cmbHPeriod.Text = DateTime.Today.Month.ToString();
            HFrmShareFees3.cmbHYear.Items.Add(DateTime.Today.AddYears(-2).Year);
            HFrmShareFees3.cmbHYear.Items.Add(DateTime.Today.AddYears(-1).Year);
            HFrmShareFees3.cmbHYear.Items.Add(DateTime.Today.Year);
            HFrmShareFees3.cmbHYear.Items.Add(DateTime.Today.AddYears(1).Year);
            HFrmShareFees3.cmbHYear.SelectedIndex = 2;
            // step is the current dialog number, and 0 ends the loop. In dialogs 2 to 4, HCode 1
            // goes back, 2 goes forward and any other value ends the wizard. Dialog 1 has no back,
            // so any HCode other than 2 ends it.
            int step = 1;
            while (step != 0)
            {
                switch (step)
                {
                    case 1:
                        HFrmShareFees1.ShowDialog();
                        step = HFrmShareFees1.HCode == 2 ? 2 : 0;
                        break;
                    case 2:
                        HFrmShareFees2.ShowDialog();
                        if (HFrmShareFees2.HCode == 1) { step = 1; }
                        else if (HFrmShareFees2.HCode == 2) { step = 3; }
                        else { step = 0; }
                        break;
                    case 3:
                        HFrmShareFees3.ShowDialog();
                        if (HFrmShareFees3.HCode == 1) { step = 2; }
                        else if (HFrmShareFees3.HCode == 2) { step = 4; }
                        else { step = 0; }
                        break;
                    case 4:
                        // Values are read from dialogs 2 and 3 every time step 4 runs, so changes
                        // made after going back take effect.
                        HFrmShareFees4.HYear = ClsPub.isInt(HFrmShareFees3.cmbHYear.Text);
                        HFrmShareFees4.HPeriod = ClsPub.isInt(HFrmShareFees3.cmbHPeriod.Text);
                        HFrmShareFees4.HBDeptNumber = HFrmShareFees2.txtHBDeptID.Text;
                        HFrmShareFees4.HEDeptNumber = HFrmShareFees2.txtHEDeptID.Text;
                        // 0 means every department and 1 means the begin-to-end range. Otherwise
                        // the type is 2 and the single department number replaces HBDeptNumber,
                        // while HEDeptNumber keeps the range-end text.
                        if (HFrmShareFees2.rbHDeptAll.Checked) { HFrmShareFees4.HDeptType = 0; }
                        else if (HFrmShareFees2.rbHDeptAToB.Checked) { HFrmShareFees4.HDeptType = 1; }
                        else
                        {
                            HFrmShareFees4.HDeptType = 2;
                            HFrmShareFees4.HBDeptNumber = HFrmShareFees2.txtHDeptID.Text;
                        }
                        // If neither radio button is checked, HSetType keeps whatever value it
                        // already had.
                        if (HFrmShareFees3.rbHSetType_CZ.Checked) { HFrmShareFees4.HSetType = 0; }
                        else if (HFrmShareFees3.rbHSetType_CL.Checked) { HFrmShareFees4.HSetType = 1; }
                        HFrmShareFees4.ShowDialog();
                        // HCode 2 opens dialog 5. From there, HCode 1 shows dialog 4 again and any
                        // other value ends the wizard.
                        if (HFrmShareFees4.HCode == 1) { step = 3; }
                        else if (HFrmShareFees4.HCode == 2)
                        {
                            HFrmShareFees5.ShowDialog();
                            step = HFrmShareFees5.HCode == 1 ? 4 : 0;
                        }
                        else { step = 0; }
                        break;
                    default:
                        step = 0;
                        break;
                }
            }
            // Forms shown with ShowDialog are not disposed when they close.
            HFrmShareFees1.Dispose();
            HFrmShareFees2.Dispose();
            HFrmShareFees3.Dispose();
            HFrmShareFees4.Dispose();
            HFrmShareFees5.Dispose();
        }
        #endregion
    }
}
