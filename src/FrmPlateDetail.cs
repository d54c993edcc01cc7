/*
 * Draws the first row of a DataTable as a fixed-layout paper sheet inside a scrollable panel. The
 * constructor keeps the table, and every Paint of the picture box calls PrintProtocol.
 * PrintProtocol writes labels and field values at fixed offsets from one origin, then rules the
 * cell borders. The long CodeNeed field is measured in width units: a char with a nonzero high
 * byte counts 2 and any other counts 1. It is cut to 350 units, then wrapped into 72-unit lines.
 * Resizing the form centres the sheet horizontally when it is narrower than the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
namespace MachineMain
{
	public class FrmPlateDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// The table reference is kept and read again on every repaint, so later changes to its
		/// first row appear on the next paint.
		/// </summary>
		private System.Data.DataTable PlateTable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox picProtocol;

		public FrmPlateDetail( DataTable mtable )
		{
			PlateTable = mtable;
			InitializeComponent();

			
		}

		/// <summary>
		/// Reads only row 0, so an empty table throws here. The fonts and pens created here are
		/// disposed at the end.
		/// </summary>
		void PrintProtocol(DataTable mytable,Graphics e)
		{
			// Every coordinate below is added to this origin, so changing x or y moves the whole
			// sheet, text and rules together.
			int y=70;
			int x=40;
			Font fontTitle=new Font("华文新魏",22,FontStyle.Bold);
			Font fontItemName=new Font("华文新魏",18,FontStyle.Bold);
			Font fontContent=new Font("宋体",12.5f);
			Font fontItemNameContent=new Font("宋体",12.5f,FontStyle.Bold);
			Font fontContentDetail=new Font("楷体_GB2312",11,FontStyle.Bold);
			Font fontContentSmall=new Font("宋体",9);
			Font fontContentNum=new Font("Arial",14,FontStyle.Bold);
			Font fontContentContent=new Font("楷体_GB2312",10,FontStyle.Bold);
			Pen Pen=new Pen(Color.Black,1);
			Pen PenDashDotDot=new Pen(Color.Black,1);
			PenDashDotDot.DashStyle=System.Drawing.Drawing2D.DashStyle.DashDotDot;
			// Text rows are 30 pixels apart. Each rule is drawn half of this font height above a
			// row's top, so it falls between that row and the one above.
			float crow=fontContent.GetHeight();
			PrintRow(x+210,y+10,"制版质量控制流转单",fontTitle,e);

			PrintRow(x+30,y+90,"录入人员",fontContent,e);
			PrintRow(x+120,y+90,mytable.Rows[0]["OPUser"].ToString(),fontContentDetail,e);
			PrintRow(x+480,y+90,"NO：",fontContent,e);
			PrintRow(x+540,y+88,mytable.Rows[0]["SalesID"].ToString(),fontContentNum,e);

			PrintRow(x+30,y+120,"要货单位",fontContent,e);
			PrintRow(x+145,y+120,mytable.Rows[0]["CstName"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+120,"业务员",fontContent,e);
			PrintRow(x+565,y+120,mytable.Rows[0]["Sales"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+150,"品名",fontContent,e);
			PrintRow(x+145,y+150,mytable.Rows[0]["Name"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+150,"开单时间",fontContent,e);
			PrintRow(x+565,y+150,mytable.Rows[0]["MakeTime"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+180,"规格",fontContent,e);
			PrintRow(x+145,y+180,mytable.Rows[0]["Mspec"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+180,"要求出样时间",fontContent,e);
			PrintRow(x+565,y+180,mytable.Rows[0]["SampleTime"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+240,"版号",fontContent,e);
			PrintRow(x+145,y+240,mytable.Rows[0]["ProdCode"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+240,"数量",fontContent,e);
			PrintRow(x+565,y+240,mytable.Rows[0]["EditionNum"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+270,"类型",fontContent,e);
			PrintRow(x+145,y+270,mytable.Rows[0]["CodeType"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+270,"说明",fontContent,e);
			PrintRow(x+565,y+270,mytable.Rows[0]["CodeMemo"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+330,"制版改版要求",fontContent,e);
			// Keeps the longest prefix of at most 350 width units. For example, 200 CJK characters
			// (400 units) keep 175 characters, since the 175th brings the total to exactly 350 and
			// is included.
			string str=FormatStr(mytable.Rows[0]["CodeNeed"].ToString(),350);
			int len=GetStrBytes(str);
			
			int length = str.Length;
			string strForPrint ="";
			// Each pass takes up to 72 units from the front of str. If that chunk contains a
			// newline, output stops just after the newline and the rest is left for the next pass.
			// Otherwise the whole chunk is appended with an added newline. i counts consumed
			// characters, so the loop ends once the cut string is used up. For example, 40 CJK
			// characters with no newline give a 36-character line and a 4-character line. An empty
			// field skips the loop entirely.
			for (int i=0;i<length;)
			{
				int strLength = GetStrBitLength(str,72);
				string strAfterCut=str.Substring(0,strLength);
				int pos = strAfterCut.IndexOf("\n");
				if (pos != -1) 
				{
					strForPrint=strForPrint + strAfterCut.Substring(0,pos+1);
					str =str.Substring( pos+1 );
					i =i + pos + 1;
				}
				else
				{
					strForPrint=strForPrint + strAfterCut + "\n";
					str = str.Substring(strLength);
					i = i + strLength;
				}
			}
			// Drawn as one string, and DrawString breaks it at the embedded newlines. No rule is
			// drawn between y+330 and y+630, so the text sits in one open cell.
			PrintRow(x+30,y+360,strForPrint,fontContentDetail,e);

			PrintRow(x+30,y+660,"制单人员",fontContent,e);
			PrintRow(x+145,y+660,mytable.Rows[0]["Maker"].ToString(),fontContentDetail,e);
			PrintRow(x+450,y+660,"接单时间",fontContent,e);
			PrintRow(x+565,y+660,mytable.Rows[0]["ReceiveTime"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+690,"制单所用时间",fontContent,e);
			PrintRow(x+145,y+690,mytable.Rows[0]["NeedTime"].ToString()+" 小时",fontContentDetail,e);
			PrintRow(x+450,y+690,"制单完成时间",fontContent,e);
			PrintRow(x+565,y+690,mytable.Rows[0]["FinishTime"].ToString(),fontContentDetail,e);

			PrintRow(x+30,y+750,"黑稿校对人员",fontContent,e);
			PrintRow(x+450,y+750,"菲林校对人员",fontContent,e);

			PrintRow(x+30,y+780,"校对完成时间",fontContent,e);
			PrintRow(x+450,y+780,"校对完成时间",fontContent,e);

			PrintRow(x+30,y+840,"备注",fontContent,e);

			// Horizontal rules span x+28 to x+700.
			PrintLine(x+28,y+120-crow/2,x+30+670, y+120-crow/2,Pen,e);
			PrintLine(x+28,y+150-crow/2,x+30+670, y+150-crow/2,Pen,e);
			PrintLine(x+28,y+180-crow/2,x+30+670, y+180-crow/2,Pen,e);
			PrintLine(x+28,y+210-crow/2,x+30+670, y+210-crow/2,Pen,e);
			PrintLine(x+28,y+240-crow/2,x+30+670, y+240-crow/2,Pen,e);
			PrintLine(x+28,y+270-crow/2,x+30+670, y+270-crow/2,Pen,e);
			PrintLine(x+28,y+300-crow/2,x+30+670, y+300-crow/2,Pen,e);
			PrintLine(x+28,y+330-crow/2,x+30+670, y+330-crow/2,Pen,e);
			PrintLine(x+28,y+630-crow/2,x+30+670, y+630-crow/2,Pen,e);
			PrintLine(x+28,y+660-crow/2,x+30+670, y+660-crow/2,Pen,e);
			PrintLine(x+28,y+690-crow/2,x+30+670, y+690-crow/2,Pen,e);
			PrintLine(x+28,y+720-crow/2,x+30+670, y+720-crow/2,Pen,e);
			PrintLine(x+28,y+750-crow/2,x+30+670, y+750-crow/2,Pen,e);
			PrintLine(x+28,y+780-crow/2,x+30+670, y+780-crow/2,Pen,e);
			PrintLine(x+28,y+810-crow/2,x+30+670, y+810-crow/2,Pen,e);
			PrintLine(x+28,y+840-crow/2,x+30+670, y+840-crow/2,Pen,e);
			PrintLine(x+28,y+1050-crow/2,x+30+670, y+1050-crow/2,Pen,e);

			// The left edge at x+28 and the right edge at x+700 close every block. The inner
			// verticals at 144, 448 and 560 appear only in the label/value blocks.
			PrintLine(x+28,y+120-crow/2,x+28, y+210-crow/2,Pen,e);
			PrintLine(x+28,y+240-crow/2,x+28, y+300-crow/2,Pen,e);
			PrintLine(x+28,y+330-crow/2,x+28, y+630-crow/2,Pen,e);
			PrintLine(x+28,y+660-crow/2,x+28, y+720-crow/2,Pen,e);
			PrintLine(x+28,y+750-crow/2,x+28, y+810-crow/2,Pen,e);
			PrintLine(x+28,y+840-crow/2,x+28, y+1050-crow/2,Pen,e);

			PrintLine(x+144,y+120-crow/2,x+144, y+210-crow/2,Pen,e);
			PrintLine(x+144,y+240-crow/2,x+144, y+300-crow/2,Pen,e);
			PrintLine(x+144,y+660-crow/2,x+144, y+720-crow/2,Pen,e);
			PrintLine(x+144,y+750-crow/2,x+144, y+810-crow/2,Pen,e);

			PrintLine(x+448,y+120-crow/2,x+448, y+210-crow/2,Pen,e);
			PrintLine(x+448,y+240-crow/2,x+448, y+300-crow/2,Pen,e);
			PrintLine(x+448,y+660-crow/2,x+448, y+720-crow/2,Pen,e);
			PrintLine(x+448,y+750-crow/2,x+448, y+810-crow/2,Pen,e);

			PrintLine(x+560,y+120-crow/2,x+560, y+210-crow/2,Pen,e);
			PrintLine(x+560,y+240-crow/2,x+560, y+300-crow/2,Pen,e);
			PrintLine(x+560,y+660-crow/2,x+560, y+720-crow/2,Pen,e);
			PrintLine(x+560,y+750-crow/2,x+560, y+810-crow/2,Pen,e);

			PrintLine(x+30+670,y+120-crow/2,x+30+670, y+210-crow/2,Pen,e);
			PrintLine(x+30+670,y+240-crow/2,x+30+670, y+300-crow/2,Pen,e);
			PrintLine(x+30+670,y+330-crow/2,x+30+670, y+630-crow/2,Pen,e);
			PrintLine(x+30+670,y+660-crow/2,x+30+670, y+720-crow/2,Pen,e);
			PrintLine(x+30+670,y+750-crow/2,x+30+670, y+810-crow/2,Pen,e);
			PrintLine(x+30+670,y+840-crow/2,x+30+670, y+1050-crow/2,Pen,e);
			
			fontTitle.Dispose(); fontItemName.Dispose(); fontContent.Dispose(); fontItemNameContent.Dispose();
			fontContentDetail.Dispose(); fontContentSmall.Dispose(); fontContentNum.Dispose(); fontContentContent.Dispose();
			Pen.Dispose(); PenDashDotDot.Dispose();
		}

		/// <summary>
		/// Draws text with its top-left corner at (X, Y). Brushes.Black is a shared system brush,
		/// so it is not disposed with the fonts.
		/// </summary>
		private void PrintRow(int X, int Y,string PrintDocument,Font PrintFont,Graphics g)
		{
			g.DrawString(PrintDocument, PrintFont, System.Drawing.Brushes.Black,X,Y);
		}

		/// <summary>
		/// Takes doubles so callers can pass float row offsets such as y+120-crow/2 directly. They
		/// are narrowed back to float for DrawLine.
		/// </summary>
		private void PrintLine(double X1,double Y1,double X2,double Y2,Pen DrawPen,Graphics g)
		{
			g.DrawLine(DrawPen,(float)X1,(float)Y1,(float)X2,(float)Y2);	
		}

		/// <summary>
		/// Returns the longest prefix whose width, counted by GetStrBitLength, does not exceed len.
		/// The whole string is returned if it is shorter.
		/// </summary>
		private string FormatStr(string txt,int len)
		{
			int position;
			position = GetStrBitLength(txt,len);
			return txt.Substring(0,position);
		}

		/// <summary>
		/// Same cut as the other overload, but the cut index is also handed back through position.
		/// </summary>
		private string FormatStr(string txt,int len, out int position)
		{
			position = GetStrBitLength(txt,len);
			return txt.Substring(0,position);
		}

		/// <summary>
		/// Returns how many leading chars fit within len units. On little-endian machines index 1
		/// is the high byte, so chars from U+0100 up count 2. For "ab中" with len 4, the totals run
		/// 1, 2, 4; the exact hit includes 中 and returns 3. With len 3, 中 overshoots to 4 and is
		/// excluded, returning 2.
		/// </summary>
		private int GetStrBitLength(string str,int len)
		{
			char[] chs;
			byte[] chsBytes;
			chs=str.ToCharArray();

			int strlen=0;
			int i=0;
			for(;i<chs.Length;i++)
			{
				chsBytes=BitConverter.GetBytes(chs[i]);
				if(chsBytes[1]!=0)
					strlen=strlen+2;
				else
					strlen++;
				if(strlen>=len)
				{
					if (strlen == len) 
					{
						i++;
					}
					break;
				}
			}
			return i;
		}

		/// <summary>
		/// Total width of the whole string under the same 1-or-2 rule; "ab中" gives 4.
		/// </summary>
		private int GetStrBytes(string str)
		{
			byte[] chsBytes;
			int strlen=0;
			foreach (char ch in str.ToCharArray())
			{
				chsBytes=BitConverter.GetBytes(ch);
				if(chsBytes[1]!=0)
					strlen=strlen+2;
				else
					strlen++;
			}
			return strlen;
		}

		private void FrmProtoclDetail_Load(object sender, System.EventArgs e)
		{
		}

		private void FrmProtoclDetail_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// The sheet is drawn each time the picture box is painted.
		/// </summary>
		private void picProtocol_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PrintProtocol(PlateTable,e.Graphics);
		}

		/// <summary>
		/// While the picture box is narrower than the panel, it is centred: a 1000-wide panel puts
		/// the 780-wide box at x = 110. Otherwise it is pinned to (10, 10), so the auto-scrolling
		/// panel can scroll back to its left edge.
		/// </summary>
		private void FrmProtoclDetail_Resize(object sender, System.EventArgs e)
		{
			if (picProtocol.Width < panel1.Width)
			{
				picProtocol.Location = new Point( (panel1.Width - picProtocol.Width) /2 ,10);
			}
			else
			{
				picProtocol.Location = new Point(10,10);
			}
		}

	
		#region Windows Form 设计器生成的代码
    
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
		/// The 780×1120 picture box is sized to the drawn sheet: the right rule is at 740, and the
		/// bottom rule is half a row above 1120.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.picProtocol = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProtocol)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.Controls.Add(this.picProtocol);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(541, 389);
			this.panel1.TabIndex = 0;
			// 
			// picProtocol
			// 
			this.picProtocol.BackColor = System.Drawing.SystemColors.Window;
			this.picProtocol.Location = new System.Drawing.Point(10, 10);
			this.picProtocol.Name = "picProtocol";
			this.picProtocol.Size = new System.Drawing.Size(780, 1120);
			this.picProtocol.TabIndex = 0;
			this.picProtocol.TabStop = false;
			this.picProtocol.Paint += new System.Windows.Forms.PaintEventHandler(this.picProtocol_Paint);
			// 
			// FrmPlateDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 389);
			this.Controls.Add(this.panel1);
			this.Name = "FrmPlateDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "制版质量控制流转单";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmProtoclDetail_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmProtoclDetail_Paint);
			this.Resize += new System.EventHandler(this.FrmProtoclDetail_Resize);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picProtocol)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
