/*
 * Shows how far one sales agreement, identified by the SalesID given to the constructor, has moved
 * through its production stages. On Load, Display reads the agreement's SalesAccount row and does
 * four things. It colours each stage box from a flag column. It fills in the approver, time and
 * order labels. It works out whole-number percentages for the five quantity stages, and stores
 * them in fields that the five panels' Paint handlers read to draw a green bar. It then appends
 * the main and finishing work steps and memos from ProduceArrange, and enables sample browsing
 * when EternalSample has rows. The buttons open other dialogs; the audit button reloads and
 * repaints the chart after its dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using EternalPublic;

namespace MachineMain
{
	/// <summary>
	/// 业务协议书进度状态图。
	/// </summary>
	public class FrmState : System.Windows.Forms.Form
	{
	
		/// <summary>
		/// Single database helper shared by Display and btnPlate_Click; every query of this form
		/// goes through it.
		/// </summary>
		DBclass dbc =new DBclass(true);
		/// <summary>
		/// Set once by the constructor; used in every query's SalesID filter and passed to the
		/// child dialogs.
		/// </summary>
		string salesid="";
		/// <summary>
		/// Not used by any query here; only handed on to FrmSalesDetail, FrmOutput and FrmFeedBack.
		/// </summary>
		string opname="";
		/// <summary>
		/// Written by Display. The five rate fields are read by the panel Paint handlers, so before
		/// Display runs they are 0 and the bars have zero width. Num, PrintNum and LastMainNum are
		/// passed to FrmOutput.
		/// </summary>
		int Num=0,PrintNum=0,LastMainNum=0,LastBackNum=0,LastInspectNum=0,LastWareHouseNum=0,LastSendNum=0,Mrate=0,Brate=0,Irate=0,Wrate=0,Srate=0;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnDisplay;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblMakeListFlag;
		private System.Windows.Forms.Label lblMarketFlag;
		private System.Windows.Forms.Label lblArrangeFlag;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lblSalesID;
		private System.Windows.Forms.Label lblProdCode;
		private System.Windows.Forms.Label lblMakeTime;
		private System.Windows.Forms.Label lblDeliverDate;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblBackTime;
		private System.Windows.Forms.Label lblMainTime;
		private System.Windows.Forms.Label lblSendTime;
		private System.Windows.Forms.Label lblArrangeTime;
		private System.Windows.Forms.Label lblMakeListTime;
		private System.Windows.Forms.Label lblMarketTime;
		private System.Windows.Forms.Label lblAUserWareHouse;
		private System.Windows.Forms.Label lblAUserBack;
		private System.Windows.Forms.Label lblAUserMain;
		private System.Windows.Forms.Label lblAUserArrange;
		private System.Windows.Forms.Label lblAUserMakeList;
		private System.Windows.Forms.Label lblAUserMarket;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblWareHouseTime;
		private System.Windows.Forms.Label lblAUserSend;
		private System.Windows.Forms.Button btnAuditing;
		private System.Windows.Forms.Label lblPublishFilmFlag;
		private System.Windows.Forms.Label lblPublishFilmTime;
		private System.Windows.Forms.Label lblAUserPublishFilm;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblSales;
		private System.Windows.Forms.Label lblMainList;
		private System.Windows.Forms.Label lblBackList;
		private System.Windows.Forms.Label lblNum;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel lblMainFlag;
		private System.Windows.Forms.Label lblMainProgress;
		private System.Windows.Forms.Panel lblBackFlag;
		private System.Windows.Forms.Label lblBackProgress;
		private System.Windows.Forms.Panel lblWareHouseFlag;
		private System.Windows.Forms.Label lblWareHouseProgress;
		private System.Windows.Forms.Panel lblSendFlag;
		private System.Windows.Forms.Label lblSendProgress;
		private System.Windows.Forms.RichTextBox txtMainMemo;
		private System.Windows.Forms.RichTextBox txtBackMemo;
		private System.Windows.Forms.Panel lblInspectFlag;
		private System.Windows.Forms.Label lblInspectProgress;
		private System.Windows.Forms.Label lblInspectTime;
		private System.Windows.Forms.Label lblAUserInspect;
		private System.Windows.Forms.Label lblInspectList;
		private System.Windows.Forms.Label lblPrintNum;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.Label lblPlateFlag;
		private System.Windows.Forms.Label lblPlateTime;
		private System.Windows.Forms.Label lblAUserPlate;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button btnPlate;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnFeedBack;
		private System.Windows.Forms.LinkLabel linkLabel1;

		/// <summary>
		/// Only stores the arguments; nothing is loaded until the Load event calls Display.
		/// </summary>
		public FrmState(string SalesID, string tName)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			salesid = SalesID;
			opname = tName;
		}


		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
		/// becomes O''Neil; null becomes an empty string, so the query then looks for SalesID=''.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmState));
			this.label12 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnDisplay = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblMakeListFlag = new System.Windows.Forms.Label();
			this.lblMarketFlag = new System.Windows.Forms.Label();
			this.lblArrangeFlag = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lblSalesID = new System.Windows.Forms.Label();
			this.lblProdCode = new System.Windows.Forms.Label();
			this.lblMakeTime = new System.Windows.Forms.Label();
			this.lblDeliverDate = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblBackTime = new System.Windows.Forms.Label();
			this.lblMainTime = new System.Windows.Forms.Label();
			this.lblSendTime = new System.Windows.Forms.Label();
			this.lblArrangeTime = new System.Windows.Forms.Label();
			this.lblMakeListTime = new System.Windows.Forms.Label();
			this.lblMarketTime = new System.Windows.Forms.Label();
			this.lblAUserWareHouse = new System.Windows.Forms.Label();
			this.lblAUserBack = new System.Windows.Forms.Label();
			this.lblAUserMain = new System.Windows.Forms.Label();
			this.lblAUserArrange = new System.Windows.Forms.Label();
			this.lblAUserMakeList = new System.Windows.Forms.Label();
			this.lblAUserMarket = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblWareHouseTime = new System.Windows.Forms.Label();
			this.lblAUserSend = new System.Windows.Forms.Label();
			this.btnAuditing = new System.Windows.Forms.Button();
			this.lblPublishFilmFlag = new System.Windows.Forms.Label();
			this.lblPublishFilmTime = new System.Windows.Forms.Label();
			this.lblAUserPublishFilm = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblSales = new System.Windows.Forms.Label();
			this.lblMainList = new System.Windows.Forms.Label();
			this.lblBackList = new System.Windows.Forms.Label();
			this.lblNum = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.lblMainFlag = new System.Windows.Forms.Panel();
			this.lblMainProgress = new System.Windows.Forms.Label();
			this.lblBackFlag = new System.Windows.Forms.Panel();
			this.lblBackProgress = new System.Windows.Forms.Label();
			this.lblWareHouseFlag = new System.Windows.Forms.Panel();
			this.lblWareHouseProgress = new System.Windows.Forms.Label();
			this.lblSendFlag = new System.Windows.Forms.Panel();
			this.lblSendProgress = new System.Windows.Forms.Label();
			this.txtMainMemo = new System.Windows.Forms.RichTextBox();
			this.txtBackMemo = new System.Windows.Forms.RichTextBox();
			this.lblInspectFlag = new System.Windows.Forms.Panel();
			this.lblInspectProgress = new System.Windows.Forms.Label();
			this.lblInspectTime = new System.Windows.Forms.Label();
			this.lblAUserInspect = new System.Windows.Forms.Label();
			this.lblInspectList = new System.Windows.Forms.Label();
			this.lblPrintNum = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.btnView = new System.Windows.Forms.Button();
			this.lblPlateFlag = new System.Windows.Forms.Label();
			this.lblPlateTime = new System.Windows.Forms.Label();
			this.lblAUserPlate = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.btnPlate = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnFeedBack = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lblMainFlag.SuspendLayout();
			this.lblBackFlag.SuspendLayout();
			this.lblWareHouseFlag.SuspendLayout();
			this.lblSendFlag.SuspendLayout();
			this.lblInspectFlag.SuspendLayout();
			this.SuspendLayout();
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(23, 427);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 12);
			this.label12.TabIndex = 295;
			this.label12.Text = "图例";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Red;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(23, 453);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 15);
			this.label2.TabIndex = 294;
			this.label2.Text = "　　主机";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Green;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(105, 453);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 15);
			this.label1.TabIndex = 293;
			this.label1.Text = "　　主机";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.DarkGray;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.Location = new System.Drawing.Point(193, 453);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 15);
			this.label3.TabIndex = 292;
			this.label3.Text = "　　主机";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(203, 484);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 15);
			this.label6.TabIndex = 291;
			this.label6.Text = "无该流程";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(125, 484);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 12);
			this.label5.TabIndex = 290;
			this.label5.Text = "完成";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(35, 484);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 289;
			this.label4.Text = "未完成";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(9, 10);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(298, 25);
			this.label11.TabIndex = 286;
			this.label11.Text = "恒远业务协议书进度状态图";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.SystemColors.Info;
			this.label10.Location = new System.Drawing.Point(20, 53);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(65, 12);
			this.label10.TabIndex = 285;
			this.label10.Text = "协议书号：";
			// 
			// btnExit
			// 
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExit.Location = new System.Drawing.Point(845, 448);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(91, 24);
			this.btnExit.TabIndex = 278;
			this.btnExit.Text = "返回";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnDisplay
			// 
			this.btnDisplay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDisplay.Location = new System.Drawing.Point(569, 448);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(91, 24);
			this.btnDisplay.TabIndex = 275;
			this.btnDisplay.Text = "查看协议书";
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.SystemColors.Info;
			this.label9.Location = new System.Drawing.Point(560, 53);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 284;
			this.label9.Text = "交货日期：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.SystemColors.Info;
			this.label8.Location = new System.Drawing.Point(380, 53);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 283;
			this.label8.Text = "开单日期：";
			// 
			// lblMakeListFlag
			// 
			this.lblMakeListFlag.BackColor = System.Drawing.Color.Red;
			this.lblMakeListFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMakeListFlag.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMakeListFlag.ForeColor = System.Drawing.Color.White;
			this.lblMakeListFlag.Image = ((System.Drawing.Image)(resources.GetObject("lblMakeListFlag.Image")));
			this.lblMakeListFlag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMakeListFlag.Location = new System.Drawing.Point(192, 157);
			this.lblMakeListFlag.Name = "lblMakeListFlag";
			this.lblMakeListFlag.Size = new System.Drawing.Size(88, 72);
			this.lblMakeListFlag.TabIndex = 280;
			this.lblMakeListFlag.Text = "开生产单";
			this.lblMakeListFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMarketFlag
			// 
			this.lblMarketFlag.BackColor = System.Drawing.Color.Red;
			this.lblMarketFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMarketFlag.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMarketFlag.ForeColor = System.Drawing.Color.White;
			this.lblMarketFlag.Image = ((System.Drawing.Image)(resources.GetObject("lblMarketFlag.Image")));
			this.lblMarketFlag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMarketFlag.Location = new System.Drawing.Point(98, 157);
			this.lblMarketFlag.Name = "lblMarketFlag";
			this.lblMarketFlag.Size = new System.Drawing.Size(88, 72);
			this.lblMarketFlag.TabIndex = 276;
			this.lblMarketFlag.Text = "开协议书";
			this.lblMarketFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblArrangeFlag
			// 
			this.lblArrangeFlag.BackColor = System.Drawing.Color.Red;
			this.lblArrangeFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblArrangeFlag.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblArrangeFlag.ForeColor = System.Drawing.Color.White;
			this.lblArrangeFlag.Image = ((System.Drawing.Image)(resources.GetObject("lblArrangeFlag.Image")));
			this.lblArrangeFlag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblArrangeFlag.Location = new System.Drawing.Point(380, 157);
			this.lblArrangeFlag.Name = "lblArrangeFlag";
			this.lblArrangeFlag.Size = new System.Drawing.Size(88, 72);
			this.lblArrangeFlag.TabIndex = 279;
			this.lblArrangeFlag.Text = "生产调度";
			this.lblArrangeFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.SystemColors.Info;
			this.label20.Location = new System.Drawing.Point(200, 53);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(41, 12);
			this.label20.TabIndex = 303;
			this.label20.Text = "版号：";
			// 
			// lblSalesID
			// 
			this.lblSalesID.AutoSize = true;
			this.lblSalesID.BackColor = System.Drawing.SystemColors.Info;
			this.lblSalesID.Location = new System.Drawing.Point(90, 53);
			this.lblSalesID.Name = "lblSalesID";
			this.lblSalesID.Size = new System.Drawing.Size(53, 12);
			this.lblSalesID.TabIndex = 304;
			this.lblSalesID.Text = "协议书号";
			// 
			// lblProdCode
			// 
			this.lblProdCode.AutoSize = true;
			this.lblProdCode.BackColor = System.Drawing.SystemColors.Info;
			this.lblProdCode.Location = new System.Drawing.Point(270, 53);
			this.lblProdCode.Name = "lblProdCode";
			this.lblProdCode.Size = new System.Drawing.Size(29, 12);
			this.lblProdCode.TabIndex = 305;
			this.lblProdCode.Text = "版号";
			// 
			// lblMakeTime
			// 
			this.lblMakeTime.AutoSize = true;
			this.lblMakeTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblMakeTime.Location = new System.Drawing.Point(450, 53);
			this.lblMakeTime.Name = "lblMakeTime";
			this.lblMakeTime.Size = new System.Drawing.Size(53, 12);
			this.lblMakeTime.TabIndex = 306;
			this.lblMakeTime.Text = "开单日期";
			// 
			// lblDeliverDate
			// 
			this.lblDeliverDate.AutoSize = true;
			this.lblDeliverDate.BackColor = System.Drawing.SystemColors.Info;
			this.lblDeliverDate.Location = new System.Drawing.Point(630, 53);
			this.lblDeliverDate.Name = "lblDeliverDate";
			this.lblDeliverDate.Size = new System.Drawing.Size(53, 12);
			this.lblDeliverDate.TabIndex = 307;
			this.lblDeliverDate.Text = "交货日期";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.BackColor = System.Drawing.SystemColors.Info;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblName.Location = new System.Drawing.Point(367, 14);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(73, 20);
			this.lblName.TabIndex = 309;
			this.lblName.Text = "产品名称";
			// 
			// lblBackTime
			// 
			this.lblBackTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblBackTime.Location = new System.Drawing.Point(662, 284);
			this.lblBackTime.Name = "lblBackTime";
			this.lblBackTime.Size = new System.Drawing.Size(88, 34);
			this.lblBackTime.TabIndex = 386;
			this.lblBackTime.Text = "后道完成时间";
			this.lblBackTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMainTime
			// 
			this.lblMainTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblMainTime.Location = new System.Drawing.Point(476, 284);
			this.lblMainTime.Name = "lblMainTime";
			this.lblMainTime.Size = new System.Drawing.Size(88, 34);
			this.lblMainTime.TabIndex = 385;
			this.lblMainTime.Text = "主机完成时间";
			this.lblMainTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSendTime
			// 
			this.lblSendTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblSendTime.Location = new System.Drawing.Point(850, 284);
			this.lblSendTime.Name = "lblSendTime";
			this.lblSendTime.Size = new System.Drawing.Size(88, 34);
			this.lblSendTime.TabIndex = 382;
			this.lblSendTime.Text = "送货时间";
			this.lblSendTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblArrangeTime
			// 
			this.lblArrangeTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblArrangeTime.Location = new System.Drawing.Point(380, 284);
			this.lblArrangeTime.Name = "lblArrangeTime";
			this.lblArrangeTime.Size = new System.Drawing.Size(88, 34);
			this.lblArrangeTime.TabIndex = 381;
			this.lblArrangeTime.Text = "生产调度时间";
			this.lblArrangeTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMakeListTime
			// 
			this.lblMakeListTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblMakeListTime.Location = new System.Drawing.Point(192, 284);
			this.lblMakeListTime.Name = "lblMakeListTime";
			this.lblMakeListTime.Size = new System.Drawing.Size(88, 34);
			this.lblMakeListTime.TabIndex = 380;
			this.lblMakeListTime.Text = "开生产通知单时间";
			this.lblMakeListTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMarketTime
			// 
			this.lblMarketTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblMarketTime.Location = new System.Drawing.Point(98, 284);
			this.lblMarketTime.Name = "lblMarketTime";
			this.lblMarketTime.Size = new System.Drawing.Size(88, 34);
			this.lblMarketTime.TabIndex = 379;
			this.lblMarketTime.Text = "开协议书时间";
			this.lblMarketTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserWareHouse
			// 
			this.lblAUserWareHouse.Location = new System.Drawing.Point(756, 388);
			this.lblAUserWareHouse.Name = "lblAUserWareHouse";
			this.lblAUserWareHouse.Size = new System.Drawing.Size(88, 12);
			this.lblAUserWareHouse.TabIndex = 377;
			this.lblAUserWareHouse.Text = "审核人";
			this.lblAUserWareHouse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserBack
			// 
			this.lblAUserBack.Location = new System.Drawing.Point(662, 388);
			this.lblAUserBack.Name = "lblAUserBack";
			this.lblAUserBack.Size = new System.Drawing.Size(88, 12);
			this.lblAUserBack.TabIndex = 376;
			this.lblAUserBack.Text = "审核人";
			this.lblAUserBack.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserMain
			// 
			this.lblAUserMain.Location = new System.Drawing.Point(476, 388);
			this.lblAUserMain.Name = "lblAUserMain";
			this.lblAUserMain.Size = new System.Drawing.Size(88, 12);
			this.lblAUserMain.TabIndex = 375;
			this.lblAUserMain.Text = "审核人";
			this.lblAUserMain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserArrange
			// 
			this.lblAUserArrange.Location = new System.Drawing.Point(380, 388);
			this.lblAUserArrange.Name = "lblAUserArrange";
			this.lblAUserArrange.Size = new System.Drawing.Size(88, 12);
			this.lblAUserArrange.TabIndex = 374;
			this.lblAUserArrange.Text = "审核人";
			this.lblAUserArrange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserMakeList
			// 
			this.lblAUserMakeList.Location = new System.Drawing.Point(192, 388);
			this.lblAUserMakeList.Name = "lblAUserMakeList";
			this.lblAUserMakeList.Size = new System.Drawing.Size(88, 12);
			this.lblAUserMakeList.TabIndex = 373;
			this.lblAUserMakeList.Text = "审核人";
			this.lblAUserMakeList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserMarket
			// 
			this.lblAUserMarket.Location = new System.Drawing.Point(98, 388);
			this.lblAUserMarket.Name = "lblAUserMarket";
			this.lblAUserMarket.Size = new System.Drawing.Size(88, 12);
			this.lblAUserMarket.TabIndex = 372;
			this.lblAUserMarket.Text = "审核人";
			this.lblAUserMarket.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(13, 360);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 12);
			this.label13.TabIndex = 371;
			this.label13.Text = "审核人";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label19.Location = new System.Drawing.Point(265, 323);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(88, 25);
			this.label19.TabIndex = 370;
			this.label19.Text = "--------→";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(13, 327);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 12);
			this.label7.TabIndex = 369;
			this.label7.Text = "完成时间进度";
			// 
			// lblWareHouseTime
			// 
			this.lblWareHouseTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblWareHouseTime.Location = new System.Drawing.Point(756, 284);
			this.lblWareHouseTime.Name = "lblWareHouseTime";
			this.lblWareHouseTime.Size = new System.Drawing.Size(88, 34);
			this.lblWareHouseTime.TabIndex = 389;
			this.lblWareHouseTime.Text = "缴库时间";
			this.lblWareHouseTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserSend
			// 
			this.lblAUserSend.Location = new System.Drawing.Point(850, 388);
			this.lblAUserSend.Name = "lblAUserSend";
			this.lblAUserSend.Size = new System.Drawing.Size(88, 12);
			this.lblAUserSend.TabIndex = 390;
			this.lblAUserSend.Text = "审核人";
			this.lblAUserSend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnAuditing
			// 
			this.btnAuditing.Enabled = false;
			this.btnAuditing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAuditing.Location = new System.Drawing.Point(478, 448);
			this.btnAuditing.Name = "btnAuditing";
			this.btnAuditing.Size = new System.Drawing.Size(91, 24);
			this.btnAuditing.TabIndex = 391;
			this.btnAuditing.Text = "主机审核";
			this.btnAuditing.Click += new System.EventHandler(this.btnAuditing_Click);
			// 
			// lblPublishFilmFlag
			// 
			this.lblPublishFilmFlag.BackColor = System.Drawing.Color.Red;
			this.lblPublishFilmFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPublishFilmFlag.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPublishFilmFlag.ForeColor = System.Drawing.Color.White;
			this.lblPublishFilmFlag.Image = ((System.Drawing.Image)(resources.GetObject("lblPublishFilmFlag.Image")));
			this.lblPublishFilmFlag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPublishFilmFlag.Location = new System.Drawing.Point(286, 157);
			this.lblPublishFilmFlag.Name = "lblPublishFilmFlag";
			this.lblPublishFilmFlag.Size = new System.Drawing.Size(88, 72);
			this.lblPublishFilmFlag.TabIndex = 392;
			this.lblPublishFilmFlag.Text = "出片";
			this.lblPublishFilmFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPublishFilmTime
			// 
			this.lblPublishFilmTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblPublishFilmTime.Location = new System.Drawing.Point(286, 284);
			this.lblPublishFilmTime.Name = "lblPublishFilmTime";
			this.lblPublishFilmTime.Size = new System.Drawing.Size(88, 34);
			this.lblPublishFilmTime.TabIndex = 393;
			this.lblPublishFilmTime.Text = "开生产通知单时间";
			this.lblPublishFilmTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserPublishFilm
			// 
			this.lblAUserPublishFilm.Location = new System.Drawing.Point(286, 388);
			this.lblAUserPublishFilm.Name = "lblAUserPublishFilm";
			this.lblAUserPublishFilm.Size = new System.Drawing.Size(88, 12);
			this.lblAUserPublishFilm.TabIndex = 394;
			this.lblAUserPublishFilm.Text = "审核人";
			this.lblAUserPublishFilm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.SystemColors.Info;
			this.label14.Location = new System.Drawing.Point(20, 83);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 395;
			this.label14.Text = "业务员：";
			// 
			// lblSales
			// 
			this.lblSales.AutoSize = true;
			this.lblSales.BackColor = System.Drawing.SystemColors.Info;
			this.lblSales.Location = new System.Drawing.Point(90, 83);
			this.lblSales.Name = "lblSales";
			this.lblSales.Size = new System.Drawing.Size(41, 12);
			this.lblSales.TabIndex = 396;
			this.lblSales.Text = "业务员";
			// 
			// lblMainList
			// 
			this.lblMainList.BackColor = System.Drawing.SystemColors.Info;
			this.lblMainList.Location = new System.Drawing.Point(474, 230);
			this.lblMainList.Name = "lblMainList";
			this.lblMainList.Size = new System.Drawing.Size(88, 50);
			this.lblMainList.TabIndex = 398;
			this.lblMainList.Text = "主机列表";
			this.lblMainList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMainList.Click += new System.EventHandler(this.lblMainList_Click);
			// 
			// lblBackList
			// 
			this.lblBackList.BackColor = System.Drawing.SystemColors.Info;
			this.lblBackList.Location = new System.Drawing.Point(662, 230);
			this.lblBackList.Name = "lblBackList";
			this.lblBackList.Size = new System.Drawing.Size(88, 50);
			this.lblBackList.TabIndex = 400;
			this.lblBackList.Text = "后道列表";
			this.lblBackList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblNum
			// 
			this.lblNum.AutoSize = true;
			this.lblNum.BackColor = System.Drawing.SystemColors.Info;
			this.lblNum.Location = new System.Drawing.Point(270, 83);
			this.lblNum.Name = "lblNum";
			this.lblNum.Size = new System.Drawing.Size(41, 12);
			this.lblNum.TabIndex = 403;
			this.lblNum.Text = "订货量";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.SystemColors.Info;
			this.label15.Location = new System.Drawing.Point(200, 83);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 402;
			this.label15.Text = "订货量：";
			// 
			// lblMainFlag
			// 
			this.lblMainFlag.BackColor = System.Drawing.Color.Red;
			this.lblMainFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMainFlag.Controls.Add(this.lblMainProgress);
			this.lblMainFlag.Location = new System.Drawing.Point(474, 157);
			this.lblMainFlag.Name = "lblMainFlag";
			this.lblMainFlag.Size = new System.Drawing.Size(88, 72);
			this.lblMainFlag.TabIndex = 404;
			this.lblMainFlag.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMainFlag_Paint);
			// 
			// lblMainProgress
			// 
			this.lblMainProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblMainProgress.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMainProgress.ForeColor = System.Drawing.Color.White;
			this.lblMainProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblMainProgress.Image")));
			this.lblMainProgress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMainProgress.Location = new System.Drawing.Point(0, 0);
			this.lblMainProgress.Name = "lblMainProgress";
			this.lblMainProgress.Size = new System.Drawing.Size(88, 72);
			this.lblMainProgress.TabIndex = 405;
			this.lblMainProgress.Text = "主机";
			this.lblMainProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBackFlag
			// 
			this.lblBackFlag.BackColor = System.Drawing.Color.Red;
			this.lblBackFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBackFlag.Controls.Add(this.lblBackProgress);
			this.lblBackFlag.Location = new System.Drawing.Point(662, 157);
			this.lblBackFlag.Name = "lblBackFlag";
			this.lblBackFlag.Size = new System.Drawing.Size(88, 72);
			this.lblBackFlag.TabIndex = 405;
			this.lblBackFlag.Paint += new System.Windows.Forms.PaintEventHandler(this.lblBackFlag_Paint);
			// 
			// lblBackProgress
			// 
			this.lblBackProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblBackProgress.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackProgress.ForeColor = System.Drawing.Color.White;
			this.lblBackProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblBackProgress.Image")));
			this.lblBackProgress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblBackProgress.Location = new System.Drawing.Point(0, 0);
			this.lblBackProgress.Name = "lblBackProgress";
			this.lblBackProgress.Size = new System.Drawing.Size(88, 72);
			this.lblBackProgress.TabIndex = 406;
			this.lblBackProgress.Text = "后道";
			this.lblBackProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblWareHouseFlag
			// 
			this.lblWareHouseFlag.BackColor = System.Drawing.Color.Red;
			this.lblWareHouseFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblWareHouseFlag.Controls.Add(this.lblWareHouseProgress);
			this.lblWareHouseFlag.Location = new System.Drawing.Point(756, 157);
			this.lblWareHouseFlag.Name = "lblWareHouseFlag";
			this.lblWareHouseFlag.Size = new System.Drawing.Size(88, 72);
			this.lblWareHouseFlag.TabIndex = 406;
			this.lblWareHouseFlag.Paint += new System.Windows.Forms.PaintEventHandler(this.lblWareHouseFlag_Paint);
			// 
			// lblWareHouseProgress
			// 
			this.lblWareHouseProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblWareHouseProgress.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWareHouseProgress.ForeColor = System.Drawing.Color.White;
			this.lblWareHouseProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblWareHouseProgress.Image")));
			this.lblWareHouseProgress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblWareHouseProgress.Location = new System.Drawing.Point(0, 0);
			this.lblWareHouseProgress.Name = "lblWareHouseProgress";
			this.lblWareHouseProgress.Size = new System.Drawing.Size(88, 72);
			this.lblWareHouseProgress.TabIndex = 389;
			this.lblWareHouseProgress.Text = "缴库";
			this.lblWareHouseProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSendFlag
			// 
			this.lblSendFlag.BackColor = System.Drawing.Color.Red;
			this.lblSendFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSendFlag.Controls.Add(this.lblSendProgress);
			this.lblSendFlag.Location = new System.Drawing.Point(850, 157);
			this.lblSendFlag.Name = "lblSendFlag";
			this.lblSendFlag.Size = new System.Drawing.Size(88, 72);
			this.lblSendFlag.TabIndex = 407;
			this.lblSendFlag.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSendFlag_Paint);
			// 
			// lblSendProgress
			// 
			this.lblSendProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblSendProgress.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSendProgress.ForeColor = System.Drawing.Color.White;
			this.lblSendProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblSendProgress.Image")));
			this.lblSendProgress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblSendProgress.Location = new System.Drawing.Point(0, 0);
			this.lblSendProgress.Name = "lblSendProgress";
			this.lblSendProgress.Size = new System.Drawing.Size(88, 72);
			this.lblSendProgress.TabIndex = 405;
			this.lblSendProgress.Text = "送货";
			this.lblSendProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtMainMemo
			// 
			this.txtMainMemo.BackColor = System.Drawing.SystemColors.Info;
			this.txtMainMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMainMemo.ForeColor = System.Drawing.Color.Crimson;
			this.txtMainMemo.Location = new System.Drawing.Point(474, 108);
			this.txtMainMemo.Name = "txtMainMemo";
			this.txtMainMemo.ReadOnly = true;
			this.txtMainMemo.Size = new System.Drawing.Size(88, 46);
			this.txtMainMemo.TabIndex = 408;
			this.txtMainMemo.Text = "主机注意事项";
			// 
			// txtBackMemo
			// 
			this.txtBackMemo.BackColor = System.Drawing.SystemColors.Info;
			this.txtBackMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtBackMemo.ForeColor = System.Drawing.Color.Navy;
			this.txtBackMemo.Location = new System.Drawing.Point(662, 108);
			this.txtBackMemo.Name = "txtBackMemo";
			this.txtBackMemo.ReadOnly = true;
			this.txtBackMemo.Size = new System.Drawing.Size(88, 46);
			this.txtBackMemo.TabIndex = 409;
			this.txtBackMemo.Text = "后道注意事项";
			// 
			// lblInspectFlag
			// 
			this.lblInspectFlag.BackColor = System.Drawing.Color.Red;
			this.lblInspectFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInspectFlag.Controls.Add(this.lblInspectProgress);
			this.lblInspectFlag.Location = new System.Drawing.Point(568, 157);
			this.lblInspectFlag.Name = "lblInspectFlag";
			this.lblInspectFlag.Size = new System.Drawing.Size(88, 72);
			this.lblInspectFlag.TabIndex = 410;
			this.lblInspectFlag.Paint += new System.Windows.Forms.PaintEventHandler(this.lblInspectFlag_Paint);
			// 
			// lblInspectProgress
			// 
			this.lblInspectProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblInspectProgress.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInspectProgress.ForeColor = System.Drawing.Color.White;
			this.lblInspectProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblInspectProgress.Image")));
			this.lblInspectProgress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblInspectProgress.Location = new System.Drawing.Point(0, 0);
			this.lblInspectProgress.Name = "lblInspectProgress";
			this.lblInspectProgress.Size = new System.Drawing.Size(88, 72);
			this.lblInspectProgress.TabIndex = 389;
			this.lblInspectProgress.Text = "质检";
			this.lblInspectProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInspectTime
			// 
			this.lblInspectTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblInspectTime.Location = new System.Drawing.Point(568, 284);
			this.lblInspectTime.Name = "lblInspectTime";
			this.lblInspectTime.Size = new System.Drawing.Size(88, 34);
			this.lblInspectTime.TabIndex = 411;
			this.lblInspectTime.Text = "质检完成时间";
			this.lblInspectTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserInspect
			// 
			this.lblAUserInspect.Location = new System.Drawing.Point(568, 388);
			this.lblAUserInspect.Name = "lblAUserInspect";
			this.lblAUserInspect.Size = new System.Drawing.Size(88, 12);
			this.lblAUserInspect.TabIndex = 412;
			this.lblAUserInspect.Text = "审核人";
			this.lblAUserInspect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInspectList
			// 
			this.lblInspectList.BackColor = System.Drawing.SystemColors.Info;
			this.lblInspectList.Location = new System.Drawing.Point(568, 230);
			this.lblInspectList.Name = "lblInspectList";
			this.lblInspectList.Size = new System.Drawing.Size(88, 50);
			this.lblInspectList.TabIndex = 413;
			this.lblInspectList.Text = "质检列表";
			this.lblInspectList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblPrintNum
			// 
			this.lblPrintNum.AutoSize = true;
			this.lblPrintNum.BackColor = System.Drawing.SystemColors.Info;
			this.lblPrintNum.Location = new System.Drawing.Point(450, 83);
			this.lblPrintNum.Name = "lblPrintNum";
			this.lblPrintNum.Size = new System.Drawing.Size(41, 12);
			this.lblPrintNum.TabIndex = 415;
			this.lblPrintNum.Text = "印刷数";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.SystemColors.Info;
			this.label17.Location = new System.Drawing.Point(380, 83);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 12);
			this.label17.TabIndex = 414;
			this.label17.Text = "印刷数：";
			// 
			// label16
			// 
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label16.Location = new System.Drawing.Point(6, 39);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(930, 2);
			this.label16.TabIndex = 416;
			this.label16.Text = "label16";
			// 
			// label21
			// 
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label21.Location = new System.Drawing.Point(6, 348);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(930, 2);
			this.label21.TabIndex = 418;
			this.label21.Text = "label21";
			// 
			// label22
			// 
			this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label22.Location = new System.Drawing.Point(6, 379);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(930, 2);
			this.label22.TabIndex = 419;
			this.label22.Text = "label22";
			// 
			// btnView
			// 
			this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnView.Location = new System.Drawing.Point(661, 448);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(91, 24);
			this.btnView.TabIndex = 421;
			this.btnView.Text = "浏览样张";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// lblPlateFlag
			// 
			this.lblPlateFlag.BackColor = System.Drawing.Color.Red;
			this.lblPlateFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPlateFlag.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlateFlag.ForeColor = System.Drawing.Color.White;
			this.lblPlateFlag.Image = ((System.Drawing.Image)(resources.GetObject("lblPlateFlag.Image")));
			this.lblPlateFlag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlateFlag.Location = new System.Drawing.Point(4, 157);
			this.lblPlateFlag.Name = "lblPlateFlag";
			this.lblPlateFlag.Size = new System.Drawing.Size(88, 72);
			this.lblPlateFlag.TabIndex = 422;
			this.lblPlateFlag.Text = "制版";
			this.lblPlateFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPlateTime
			// 
			this.lblPlateTime.BackColor = System.Drawing.SystemColors.Info;
			this.lblPlateTime.Location = new System.Drawing.Point(4, 284);
			this.lblPlateTime.Name = "lblPlateTime";
			this.lblPlateTime.Size = new System.Drawing.Size(88, 34);
			this.lblPlateTime.TabIndex = 424;
			this.lblPlateTime.Text = "制版完成时间";
			this.lblPlateTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAUserPlate
			// 
			this.lblAUserPlate.Location = new System.Drawing.Point(4, 388);
			this.lblAUserPlate.Name = "lblAUserPlate";
			this.lblAUserPlate.Size = new System.Drawing.Size(88, 12);
			this.lblAUserPlate.TabIndex = 423;
			this.lblAUserPlate.Text = "审核人";
			this.lblAUserPlate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label18
			// 
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label18.Location = new System.Drawing.Point(6, 317);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(930, 2);
			this.label18.TabIndex = 425;
			this.label18.Text = "label18";
			// 
			// btnPlate
			// 
			this.btnPlate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPlate.Location = new System.Drawing.Point(753, 448);
			this.btnPlate.Name = "btnPlate";
			this.btnPlate.Size = new System.Drawing.Size(91, 24);
			this.btnPlate.TabIndex = 426;
			this.btnPlate.Text = "查看流转单";
			this.btnPlate.Click += new System.EventHandler(this.btnPlate_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Enabled = false;
			this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPreview.Location = new System.Drawing.Point(386, 448);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(91, 24);
			this.btnPreview.TabIndex = 429;
			this.btnPreview.Text = "施工单预览";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnFeedBack
			// 
			this.btnFeedBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFeedBack.Location = new System.Drawing.Point(294, 448);
			this.btnFeedBack.Name = "btnFeedBack";
			this.btnFeedBack.Size = new System.Drawing.Size(91, 24);
			this.btnFeedBack.TabIndex = 431;
			this.btnFeedBack.Text = "反馈意见";
			this.btnFeedBack.Click += new System.EventHandler(this.btnFeedBack_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(321, 491);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(77, 12);
			this.linkLabel1.TabIndex = 432;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "旧版主机审核";
			this.linkLabel1.Visible = false;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// FrmState
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(944, 510);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.btnFeedBack);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPlate);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.lblPlateTime);
			this.Controls.Add(this.lblAUserPlate);
			this.Controls.Add(this.lblPlateFlag);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lblPrintNum);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.lblInspectList);
			this.Controls.Add(this.lblAUserInspect);
			this.Controls.Add(this.lblInspectTime);
			this.Controls.Add(this.lblInspectFlag);
			this.Controls.Add(this.txtBackMemo);
			this.Controls.Add(this.txtMainMemo);
			this.Controls.Add(this.lblSendFlag);
			this.Controls.Add(this.lblWareHouseFlag);
			this.Controls.Add(this.lblBackFlag);
			this.Controls.Add(this.lblMainFlag);
			this.Controls.Add(this.lblNum);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.lblBackList);
			this.Controls.Add(this.lblMainList);
			this.Controls.Add(this.lblSales);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblAUserPublishFilm);
			this.Controls.Add(this.lblPublishFilmTime);
			this.Controls.Add(this.lblPublishFilmFlag);
			this.Controls.Add(this.btnAuditing);
			this.Controls.Add(this.lblAUserSend);
			this.Controls.Add(this.lblWareHouseTime);
			this.Controls.Add(this.lblBackTime);
			this.Controls.Add(this.lblMainTime);
			this.Controls.Add(this.lblSendTime);
			this.Controls.Add(this.lblArrangeTime);
			this.Controls.Add(this.lblMakeListTime);
			this.Controls.Add(this.lblMarketTime);
			this.Controls.Add(this.lblAUserWareHouse);
			this.Controls.Add(this.lblAUserBack);
			this.Controls.Add(this.lblAUserMain);
			this.Controls.Add(this.lblAUserArrange);
			this.Controls.Add(this.lblAUserMakeList);
			this.Controls.Add(this.lblAUserMarket);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblDeliverDate);
			this.Controls.Add(this.lblMakeTime);
			this.Controls.Add(this.lblProdCode);
			this.Controls.Add(this.lblSalesID);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblMakeListFlag);
			this.Controls.Add(this.lblMarketFlag);
			this.Controls.Add(this.lblArrangeFlag);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmState";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "恒远业务协议书进度状态图";
			this.Load += new System.EventHandler(this.FrmState_Load);
			this.lblMainFlag.ResumeLayout(false);
			this.lblBackFlag.ResumeLayout(false);
			this.lblWareHouseFlag.ResumeLayout(false);
			this.lblSendFlag.ResumeLayout(false);
			this.lblInspectFlag.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
		#region 界面事件

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ShowDialog does not dispose the form, so it is disposed explicitly once the modal window
		/// closes.
		/// </summary>
		private void btnDisplay_Click(object sender, System.EventArgs e)
		{
			FrmSalesDetail  frmSalesDeatail = new FrmSalesDetail (salesid,opname);
			frmSalesDeatail.ShowDialog();
			frmSalesDeatail.Dispose();
		}
  
		private void Display(string salesid)
		{
			//////////////////////////////////////////////////////////////////////////////////////
			//初始化进度状态图
			//////////////////////////////////////////////////////////////////////////////////////

			string mySql="select * from SalesAccount where SalesID='"+SqlQuote(salesid)+"'";
			// One DataSet collects all of Display's query results, each under its own table name.
			System.Data.DataSet mtDs=new System.Data.DataSet();
			dbc.FillDataSet(mySql,mtDs,"LIST");
			// Filled as "LIST" but read back as "list"; DataSet table lookup falls back to a
			// case-insensitive match, so this finds the same table.
			System.Data.DataTable dt=mtDs.Tables["list"];
			// Each row overwrites the same labels, so with several rows the last row decides the
			// values read through Rows[i], while many labels read Rows[0]. Colours are only ever
			// changed away from the designer's red, never set back, so a box that turned green
			// stays green when Display runs again.
			for(int i=0;i<dt.Rows.Count;i++)
			{
				//制版
				if (dt.Rows[i]["PlateFlag"].ToString()=="1")
				{
					// Matches the legend: flag "1" is green (finished), "2" is dark gray (stage
					// not used), and any other value leaves the red (unfinished) colour.
					this.lblPlateFlag.BackColor=System.Drawing.Color.Green ;
				}
				else if (dt.Rows[i]["PlateFlag"].ToString()=="2")
				{
					this.lblPlateFlag.BackColor=System.Drawing.Color.DarkGray ;
				}

				//显示市场开单
				if (dt.Rows[i]["MarketFLAG"].ToString()=="1")
				{
					lblMarketFlag.BackColor=Color.Green;
				}
				//显示生产开单处理情况
				if (dt.Rows[i]["MakeListFlag"].ToString()=="1")
				{
					lblMakeListFlag.BackColor=Color.Green;
					// Enabling audit here is undone further down in the same pass when MainFlag is
					// "1" or "2". So audit is only available while the production list is done and
					// the main stage is not; moving the MainFlag block above this one would change
					// that.
					this.btnPreview.Enabled =true;
					this.btnAuditing.Enabled =true;

				}
				else if (dt.Rows[i]["MakeListFlag"].ToString()=="2")
				{
					lblMakeListFlag.BackColor=Color.DarkGray;
				}
				//显示出片处理情况
				if (dt.Rows[i]["OutPublishFilm"].ToString()=="1")
				{
					// OutPublishFilm "1" takes precedence: the film stage shows as not applicable
					// whatever PublishFilmFlag holds.
					lblPublishFilmFlag.BackColor=Color.DarkGray;
				}
				else if (dt.Rows[i]["PublishFilmFlag"].ToString()=="1")
				{
					lblPublishFilmFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["PublishFilmFlag"].ToString()=="2")
				{
					lblPublishFilmFlag.BackColor=Color.DarkGray;
				}
				//显示生产调度处理情况
				if (dt.Rows[i]["ArrangeFLAG"].ToString()=="1")
				{
					lblArrangeFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["ArrangeFLAG"].ToString()=="2")
				{
					lblArrangeFlag.BackColor=Color.DarkGray;
				}
				//显示主机处理情况
				if (dt.Rows[i]["MainFlag"].ToString()=="1")
				{
					lblMainFlag.BackColor=Color.Green;
					this.btnAuditing.Enabled =false;
				}
				else if (dt.Rows[i]["MainFlag"].ToString()=="2")
				{
					lblMainFlag.BackColor=Color.DarkGray;
					this.btnAuditing.Enabled =false;
				}
				//显示后道处理情况
				if (dt.Rows[i]["BackFLAG"].ToString()=="1" )
				{
					lblBackFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["BackFLAG"].ToString()=="2")
				{
					lblBackFlag.BackColor=Color.DarkGray;
				}
				//显示质检处理情况
				if (dt.Rows[i]["InspectFlag"].ToString()=="1")
				{
					lblInspectFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["InspectFlag"].ToString()=="2")
				{
					lblInspectFlag.BackColor=Color.DarkGray;
				}
				//显示缴库进度
				if (dt.Rows[i]["WareHouseFlag"].ToString()=="1")
				{
					lblWareHouseFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["WareHouseFlag"].ToString()=="2")
				{
					lblWareHouseFlag.BackColor=Color.DarkGray;
				}

				//显示送货进度
				if (dt.Rows[i]["SendFLAG"].ToString()=="1")
				{
					lblSendFlag.BackColor=Color.Green;
				}
				else if (dt.Rows[i]["SendFLAG"].ToString()=="2")
				{
					lblSendFlag.BackColor=Color.DarkGray;
				}
				/////////////////////////////////////////////////////////////////////////
				//显示每个流程对应的审批人
				/////////////////////////////////////////////////////////////////////////
				this.lblAUserPlate.Text=dt.Rows[i]["AUserPlate"].ToString();

				// The market stage's approver comes from the Checker column, not from an AUser
				// column like the other stages.
				lblAUserMarket.Text=dt.Rows[i]["Checker"].ToString();
				lblAUserMakeList.Text=dt.Rows[i]["AUserMakeList"].ToString();
				lblAUserPublishFilm.Text=dt.Rows[i]["AUserPublishFilm"].ToString();
				lblAUserArrange.Text=dt.Rows[i]["AUserArrange"].ToString();
				lblAUserMain.Text=dt.Rows[i]["AUserMain"].ToString();
				lblAUserBack.Text=dt.Rows[i]["AUserBack"].ToString();
				lblAUserInspect.Text=dt.Rows[i]["AUserInspect"].ToString();
				lblAUserWareHouse.Text=dt.Rows[i]["AUserWareHouse"].ToString();
				lblAUserSend.Text=dt.Rows[i]["AUserSend"].ToString();


				//订单基本信息
				lblSalesID.Text=dt.Rows[i]["SalesID"].ToString();
				lblName.Text=dt.Rows[i]["Name"].ToString();
				lblMakeTime.Text=dt.Rows[i]["maketime"].ToString();
				lblDeliverDate.Text=dt.Rows[0]["deliverDate"].ToString();
				lblProdCode.Text=dt.Rows[0]["ProdCode"].ToString();
				lblSales.Text=dt.Rows[0]["Sales"].ToString();

				//产品数量
				lblNum.Text=dt.Rows[0]["Num"].ToString();
				lblPrintNum.Text=dt.Rows[0]["PrintNum"].ToString();
				this.lblPlateTime.Text=dt.Rows[i]["PlateTime"].ToString();
				lblMarketTime.Text=dt.Rows[0]["MarketTime"].ToString();
				lblMakeListTime.Text=dt.Rows[0]["MakeListTime"].ToString();
				lblPublishFilmTime.Text=dt.Rows[i]["PublishFilmTime"].ToString();
				lblArrangeTime.Text=dt.Rows[0]["ArrangeTime"].ToString();
				lblMainTime.Text=dt.Rows[0]["MainTIME"].ToString();
				lblBackTime.Text=dt.Rows[0]["BackTime"].ToString();
				lblInspectTime.Text=dt.Rows[0]["InspectTime"].ToString();
				lblWareHouseTime.Text=dt.Rows[0]["WareHouseTime"].ToString();
				lblSendTime.Text=dt.Rows[0]["SendTime"].ToString();

				//各流程标志
				
				if( dt.Rows[0]["OutSend"].ToString() == "1" )
				{
				    // For outsourced main work the text is built line by line: an outsourcing
				    // line, then OutName, then an extra line if the film is also made outside.
				    // Otherwise the text is just OPMain. ProduceArrange step names are appended
				    // later in either case.
				    lblMainList.Text = "外发\r\n";
					lblMainList.Text = lblMainList.Text+dt.Rows[0]["OutName"].ToString()+"\r\n";
					if (dt.Rows[0]["OutPublishFilm"].ToString()=="1")
					{
						lblMainList.Text +="外发单位出片\r\n";
					}
				}
				else
				{				   
				   lblMainList.Text = dt.Rows[0]["OPMain"].ToString();				  
				}


				// Cleared first because the rest of the back list text is built with +=; OPBack is
				// appended whether or not the back stage is outsourced.
				lblBackList.Text="";
				if( dt.Rows[0]["OutSendBack"].ToString() == "1" )
				{
				   lblBackList.Text = "外发["+dt.Rows[0]["OutFlow"].ToString()+"]\r\n";
				   lblBackList.Text = lblBackList.Text+dt.Rows[0]["OutNameBack"].ToString()+"\r\n";				  
				}
				lblBackList.Text +=dt.Rows[0]["OPBack"].ToString();

				lblInspectList.Text=dt.Rows[0]["OPInspect"].ToString();

				
			}
			//求出进度信息
			Num=System.Convert.ToInt32(dt.Rows[0]["Num"].ToString());
			// An empty PrintNum leaves the field at its previous value, which is 0 on the first
			// load.
			if (dt.Rows[0]["PrintNum"].ToString()!="")
			PrintNum=System.Convert.ToInt32(dt.Rows[0]["PrintNum"].ToString());

			//主机
			if (dt.Rows[0]["MainNum"].ToString()=="")
			{
				// An empty count column counts as zero quantity done, so its rate is 0%.
				LastMainNum=0;
			}
			else
			{
				LastMainNum=System.Convert.ToInt32(dt.Rows[0]["MainNum"].ToString());
			}
			// Percent is integer math, multiplied by 100 before dividing so it does not truncate
			// to zero: MainNum 750 of Num 1000 gives 75. A Num of zero gives 0, and counts above
			// Num give more than 100.
			Mrate=Num==0 ? 0 : 100*LastMainNum/Num;
			lblMainProgress.Text="主机\r\n"+Mrate.ToString()+"%";
			//后道
			if (dt.Rows[0]["BackNum"].ToString()=="")
			{
				LastBackNum=0;
			}
			else
			{
				LastBackNum=System.Convert.ToInt32(dt.Rows[0]["BackNum"].ToString());
			}
			// Same integer percentage as the main stage: BackNum 300 of Num 1200 gives 25.
			Brate=Num==0 ? 0 : 100*LastBackNum/Num;
			lblBackProgress.Text="后道\r\n"+Brate.ToString()+"%";
			//质检
			if (dt.Rows[0]["InspectNum"].ToString()=="")
			{
				LastInspectNum=0;
			}
			else
			{
				LastInspectNum=System.Convert.ToInt32(dt.Rows[0]["InspectNum"].ToString());
			}
			Irate=Num==0 ? 0 : 100*LastInspectNum/Num;
			// The inspection panel's text is replaced here, so the designer caption only shows
			// before Display runs.
			lblInspectProgress.Text="首件签样\r\n"+Irate.ToString()+"%";
			//入库
			if (dt.Rows[0]["WareHouseNum"].ToString()=="")
			{
				LastWareHouseNum=0;
			}
			else
			{
				LastWareHouseNum=System.Convert.ToInt32(dt.Rows[0]["WareHouseNum"].ToString());
			}
			Wrate=Num==0 ? 0 : 100*LastWareHouseNum/Num;
			lblWareHouseProgress.Text="缴库\r\n"+Wrate.ToString()+"%";
			//送货
			if (dt.Rows[0]["SendNum"].ToString()=="")
			{
				LastSendNum=0;
			}
			else
			{
				LastSendNum=System.Convert.ToInt32(dt.Rows[0]["SendNum"].ToString());
			}
			Srate=Num==0 ? 0 : 100*LastSendNum/Num;
			lblSendProgress.Text="送货\r\n"+Srate.ToString()+"%";

			//显示各工序注意事项
			mySql="select * from ProduceArrange where Type='主机' and SalesID='"+SqlQuote(salesid)+"' order by Name";
			// Added to the same DataSet under a new name, so the earlier "list" table is left
			// untouched.
			dbc.FillDataSet(mySql,mtDs,"mainlist");
			dt=mtDs.Tables["mainlist"];

			txtMainMemo.Clear();
			// Every step name is appended to lblMainList, but the memo box is overwritten on each
			// row. It ends with the Memo of the last row in Name order, and stays empty when there
			// are no rows.
			for(int i=0;i<dt.Rows.Count;i++)
			{
					lblMainList.Text+="\r\n"+dt.Rows[i]["Name"].ToString();
					txtMainMemo.Text= dt.Rows[i]["Memo"].ToString();
			}

			// Same pattern for the finishing steps: names go on lblBackList, and txtBackMemo keeps
			// only the last row's Memo.
			mySql="select * from ProduceArrange where Type='后道' and SalesID='"+SqlQuote(salesid)+"' order by Name";
			dbc.FillDataSet(mySql,mtDs,"backlist");
			dt=mtDs.Tables["backlist"];
			txtBackMemo.Clear();
			for(int i=0;i<dt.Rows.Count;i++)
			{
					lblBackList.Text+="\r\n"+dt.Rows[i]["Name"].ToString();
					txtBackMemo.Text= dt.Rows[i]["Memo"].ToString();
			}
			mySql="select * from EternalSample where SalesID='"+SqlQuote(salesid)+"'";
			dbc.FillDataSet(mySql,mtDs,"eternalsample");
			// The sample-view button is turned on or off on each call, according to whether any
			// sample row exists for this agreement.
			if (mtDs.Tables["eternalsample"].Rows.Count>0)
			{
				this.btnView.Enabled =true;
			}
			else
			{
				this.btnView.Enabled =false;
			}
		}

		#endregion

		/// <summary>
		/// Loading in the Load event means the rate fields are filled before the panels' first
		/// Paint.
		/// </summary>
		private void FrmState_Load(object sender, System.EventArgs e)
		{
			//////////////////////////////////////////////////////////////////////////////////////
			//初始化进度状态图
			//////////////////////////////////////////////////////////////////////////////////////
			Display(salesid);
		}

		private void btnAuditing_Click(object sender, System.EventArgs e)
		{
			// Passes the values from the last Display call: the product name from its label, plus
			// the order, print and main-stage counts from the fields.
			FrmOutput frmOutPut=new FrmOutput(salesid,this.lblName.Text,Num,PrintNum,LastMainNum,opname);
			frmOutPut.ShowDialog();
			frmOutPut.Dispose();
			//刷新进度图
			Display(salesid);
			// Calls each Paint handler directly on a Graphics from CreateGraphics, so the bars are
			// redrawn with the new rates straight away. The using block disposes each Graphics
			// after drawing.
			using (Graphics g=lblMainFlag.CreateGraphics()) lblMainFlag_Paint(lblMainFlag,(new System.Windows.Forms.PaintEventArgs(g, lblMainFlag.ClientRectangle)));
			using (Graphics g=lblBackFlag.CreateGraphics()) lblBackFlag_Paint(lblBackFlag,(new System.Windows.Forms.PaintEventArgs(g, lblBackFlag.ClientRectangle)));
			using (Graphics g=lblInspectFlag.CreateGraphics()) lblInspectFlag_Paint(lblInspectFlag,(new System.Windows.Forms.PaintEventArgs(g, lblInspectFlag.ClientRectangle)));
			using (Graphics g=lblWareHouseFlag.CreateGraphics()) lblWareHouseFlag_Paint(lblWareHouseFlag,(new System.Windows.Forms.PaintEventArgs(g, lblWareHouseFlag.ClientRectangle)));
			using (Graphics g=lblSendFlag.CreateGraphics()) lblSendFlag_Paint(lblSendFlag,(new System.Windows.Forms.PaintEventArgs(g, lblSendFlag.ClientRectangle)));

			this.btnExit.Focus();
		}

		#region 画进度图
		/// <summary>
		/// Bar width scales the 88-pixel panel by the rate: Mrate 75 gives 88*75/100 = 66, and
		/// Mrate 0 gives 0. A rate above 100 gives a width past the panel edge, e.g. 120 gives 105,
		/// and the part beyond the panel is not shown. The bar shows through the transparent
		/// progress label that covers the panel.
		/// </summary>
		private void lblMainFlag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				int  widthPanel =88;
				int  heightPanel=72;
				int  width= widthPanel*Mrate/100;
				cPublic.PrintRectangle(0,0,width,heightPanel,Pens.Black,Color.Green,e.Graphics);
		}

		/// <summary>
		/// Same drawing as the main panel, using Brate.
		/// </summary>
		private void lblBackFlag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				int  widthPanel =88;
				int  heightPanel=72;
				int  width= widthPanel*Brate/100;
				cPublic.PrintRectangle(0,0,width,heightPanel,Pens.Black,Color.Green,e.Graphics);
		}

		/// <summary>
		/// Same drawing, using Irate.
		/// </summary>
		private void lblInspectFlag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				int  widthPanel =88;
				int  heightPanel=72;
				int  width= widthPanel*Irate/100;
				cPublic.PrintRectangle(0,0,width,heightPanel,Pens.Black,Color.Green,e.Graphics);
		}
		/// <summary>
		/// Same drawing, using Wrate.
		/// </summary>
		private void lblWareHouseFlag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				int  widthPanel =88;
				int  heightPanel=72;
				int  width= widthPanel*Wrate/100;
				cPublic.PrintRectangle(0,0,width,heightPanel,Pens.Black,Color.Green,e.Graphics);
		}
		/// <summary>
		/// Same drawing, using Srate.
		/// </summary>
		private void lblSendFlag_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				int  widthPanel =88;
				int  heightPanel=72;
				int  width= widthPanel*Srate/100;
				cPublic.PrintRectangle(0,0,width,heightPanel,Pens.Black,Color.Green,e.Graphics);
		}
		#endregion

		/// <summary>
		/// Opens the sample viewer for this agreement's SalesID; the button is only enabled when
		/// Display found EternalSample rows.
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			EternalPublic.FrmView frmView = new EternalPublic.FrmView (this.salesid);
			frmView.ShowDialog ();
			frmView.Dispose();
		}

		private void btnPlate_Click(object sender, System.EventArgs e)
		{
			string mysql="select * from PlateList " +
				" where SalesID='"+SqlQuote(this.salesid)+"'";
			System.Data.DataSet mySuperDs= new System.Data.DataSet ();
			this.dbc.FillDataSet(mysql,mySuperDs,"ProtocolList");
			System.Data.DataTable myDt=mySuperDs.Tables["ProtocolList"];
			// With no plate list rows the user gets a warning and no dialog opens.
			if (myDt.Rows.Count<1)
			{				
				System.Windows.Forms.MessageBox.Show("该协议书尚未有流转单！","提示：",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning );
				return ;
			}	

			// The already loaded PlateList table is handed to the detail form, which receives the
			// data rather than a SalesID.
			FrmPlateDetail myFrm = new FrmPlateDetail (myDt );
			myFrm.ShowDialog ();
			myFrm.Dispose();
			
		}

		private void lblMainList_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Uses the SalesID shown in the label, which Display filled from the database row,
			// rather than the salesid field. This status form closes once the preview dialog
			// returns.
			FrmJobViewEx  fmJobView=new FrmJobViewEx(lblSalesID.Text);
			fmJobView.ShowDialog();
			fmJobView.Dispose();
			this.Close() ;
		}

		private void btnFeedBack_Click(object sender, System.EventArgs e)
		{
			// The feedback dialog is keyed by the product code label filled by Display; this form
			// closes after it returns.
			FrmFeedBack fFb = new FrmFeedBack (this.lblProdCode.Text,opname);
			fFb.ShowDialog ();
			fFb.Dispose();
			this.Close() ;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}
	}
}
