/*
 * Shows one sales agreement as a filled-in paper form drawn onto a fixed-size picture box inside a
 * scrolling panel. The constructor takes the agreement number and operator name and reads once
 * whether that operator may see prices. Each time the picture box paints, PrintProtocol queries
 * the agreement row and its page rows again and draws every label, value and rule at hard-coded
 * coordinates, so nothing drawn is kept between paints. Width-counting helpers cut and wrap the
 * memo text, and the resize handler keeps the sheet centred when the window is wider than it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace MachineMain
{
    /// <summary>
    /// The panel docks to fill the form and scrolls, so the 780 by 1120 sheet can be larger than
    /// the window it is shown in.
    /// </summary>
    public class FrmSalesDetail : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picProtocol;

        /// <summary>
        /// Operator name from the constructor; it selects the Person row for the price check and is
        /// handed on to PrintProtocol on each paint.
        /// </summary>
        string opname = "";
        /// <summary>
        /// Price-visibility flag kept as text; it starts as "0" and is replaced in the constructor.
        /// </summary>
        string SeePrice = "0";
        /// <summary>
        /// Agreement number, looked up again on every paint of the sheet.
        /// </summary>
        string SalesID = "";

        /// <summary>
        /// Runs InitializeComponent first so the controls exist, then stores both arguments;
        /// nothing is drawn until the picture box's first Paint event, which reads SalesID.
        /// </summary>
        public FrmSalesDetail(string salsID,string tName)
        {
            InitializeComponent();
            opname = tName;
            SalesID = salsID;

            // Single quotes in the name are doubled so a name containing an apostrophe stays
            // inside the SQL string literal; a null name becomes an empty string.
            string select = "select seeprice from person where name='" + (opname ?? "").Replace("'", "''") + "'";
            DBclass temp = new DBclass();
            // Whatever GetSingleValue returns is turned into text. Only the exact string "1"
            // unlocks prices in PrintProtocol; an operator with no Person row gets "".
            SeePrice = Convert.ToString(temp.GetSingleValue(select));
        }

        /// <summary>
        /// Releases the designer container's components only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and picture box and hooks the Load, Paint and Resize handlers; the
        /// picture box Paint hook added here is the one PrintProtocol removes when the agreement is
        /// missing.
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
            // FrmSalesDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 389);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSalesDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例纸品业务协议书";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmProtoclDetail_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmProtoclDetail_Paint);
            this.Resize += new System.EventHandler(this.FrmProtoclDetail_Resize);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProtocol)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Database helper used by PrintProtocol for both of its queries; it is created with the
        /// form, separately from the one the constructor makes.
        /// </summary>
        private DBclass dbc = new DBclass(true);
        #region 打印协议书的内容以及边框线
        /// <summary>
        /// Fetches the agreement from SalesAccount and draws it onto the Graphics it is given, with
        /// x and y as the sheet's top-left origin and fixed offsets for every field. The drawing
        /// calls can come in any order, but all fields of the agreement row, the memo included,
        /// must be read before dTable is pointed at the page table further down.
        /// </summary>
        private void PrintProtocol(string salesid, System.Drawing.Graphics e, string user)
        {
            // Same quote doubling as in the constructor; a null number becomes an empty string and
            // so matches no row.
            string select = "select * from SalesAccount  where SalesID='" + (salesid ?? "").Replace("'", "''") + "'";
            System.Data.DataSet dSet = new System.Data.DataSet();
            dbc.FillDataSet(select, dSet, "ProtocolList");
            System.Data.DataTable dTable = dSet.Tables["ProtocolList"];

            // With no matching agreement, nothing is drawn and the user is told once that the
            // order number does not exist: the sheet stops repainting, so the notice does not
            // come back each time the picture box is painted again.
            if (dTable.Rows.Count < 1)
            {
                this.picProtocol.Paint -= new System.Windows.Forms.PaintEventHandler(this.picProtocol_Paint);
                MessageBox.Show("没有该单据号！请重新输入。", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dSet.Clear();
                return;
            }

            int y = 40;							//y为垂直坐标
            int x = 40;							//x为水平坐标
            // Seven fonts and two pens are made on every paint and disposed together at the end;
            // the early return above comes before any of them exist.
            System.Drawing.Font mHeadlineFont1 = new Font("华文新魏", 22, FontStyle.Bold);
            System.Drawing.Font mHeadlineFont2 = new Font("华文新魏", 18, FontStyle.Bold);
            System.Drawing.Font mHeadFont = new Font("宋体", 12.5f);
            System.Drawing.Font mHeadFont3 = new Font("宋体", 12.5f, FontStyle.Bold);
            System.Drawing.Font mHeadFont2 = new Font("楷体_GB2312", 11, System.Drawing.FontStyle.Bold);
            System.Drawing.Font mHeadFont4 = new Font("宋体", 9);
            System.Drawing.Font mHeadFont5 = new Font("Arial", 14, System.Drawing.FontStyle.Bold);

            Pen mPen = new Pen(Color.Black, 1);
            Pen mPen2 = new Pen(Color.Black, 1);
            mPen2.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            // Line spacing of the main 12.5-point font. Rules are drawn at a row's y minus half of
            // this, so each line sits about half a text line above the text starting at that y,
            // and rows 30 apart form table cells.
            float ch = mHeadFont.GetHeight();

            // Header block: company and form titles, then tax office, date, plate code and number;
            // plate code and number use the 14-point Arial font and are raised by 2 to line up
            // with their labels.
            PrintRow(x + 190, y + 10, "示例纸品有限公司", mHeadlineFont1, e);
            PrintRow(x + 300, y + 40, "业务协议书", mHeadlineFont2, e);

            PrintRow(x + 30, y + 70, "税 务 局：", mHeadFont, e);
            PrintRow(x + 120, y + 70, dTable.Rows[0]["Revenue"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 90, "开单日期：", mHeadFont, e);
            PrintRow(x + 120, y + 90, dTable.Rows[0]["MakeTime"].ToString(), mHeadFont2, e);

            PrintRow(x + 480, y + 70, "版号：", mHeadFont, e);
            PrintRow(x + 540, y + 68, dTable.Rows[0]["ProdCode"].ToString(), mHeadFont5, e);

            PrintRow(x + 480, y + 90, "编号：", mHeadFont, e);
            PrintRow(x + 540, y + 88, dTable.Rows[0]["SalesID"].ToString(), mHeadFont5, e);

            PrintRow(x + 30, y + 120, "要货单位：", mHeadFont, e);
            PrintRow(x + 120, y + 120, dTable.Rows[0]["CstName"].ToString(), mHeadFont2, e);
            // Labels for address, contact, unit price and plate fee are drawn in both branches;
            // only when SeePrice is exactly "1" are the Price and Editionfare values added beside
            // them. Address and contact get no value in either branch.
            if (SeePrice == "1")
            {
                PrintRow(x + 30, y + 150, "地址：", mHeadFont, e);
                PrintRow(x + 30, y + 180, "联系人及电话：", mHeadFont, e);
                PrintRow(x + 30, y + 390, "单价：", mHeadFont, e);
                PrintRow(x + 30 + 54, y + 390, dTable.Rows[0]["Price"].ToString(), mHeadFont2, e);
                PrintRow(x + 195, y + 450, "制版费：", mHeadFont, e);
                PrintRow(x + 195 + 72, y + 450, dTable.Rows[0]["Editionfare"].ToString(), mHeadFont2, e);
            }
            else
            {
                PrintRow(x + 30, y + 150, "地址：", mHeadFont, e);
                PrintRow(x + 30, y + 180, "联系人及电话：", mHeadFont, e);
                PrintRow(x + 30, y + 390, "单价：", mHeadFont, e);
                PrintRow(x + 195, y + 450, "制版费：", mHeadFont, e);
            }
            // Left column from y + 210 to y + 480: each value starts right of its label, 18 units
            // per label character, so the three-character "货名：" gives +54 and the five-character
            // "生产规格：" gives +90.
            PrintRow(x + 30, y + 210, "货名：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 210, dTable.Rows[0]["Name"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 240, "生产规格：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 240, dTable.Rows[0]["Mspec"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 270, "型式：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 270, dTable.Rows[0]["Model"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 300, "定货量：", mHeadFont, e);
            // Quantity and first unit, then pack size and second unit in brackets; for example Num
            // 500, UnitName1 箱, UnitNum 20 and UnitName2 卷 print as 500箱(单位数量:20卷).
            PrintRow(x + 30 + 72, y + 300, dTable.Rows[0]["Num"].ToString() +
                dTable.Rows[0]["UnitName1"].ToString() + "(单位数量:" +
                dTable.Rows[0]["UnitNum"].ToString() + dTable.Rows[0]["UnitName2"].ToString() + ")"
                , mHeadFont2, e);

            PrintRow(x + 30, y + 330, "交货日期：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 330, dTable.Rows[0]["DeliverDate"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 360, "交货地址：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 360, dTable.Rows[0]["DeliverAdd"].ToString(), mHeadFont2, e);

            // The second sub-column starts at x + 195, just right of the vertical rule at x + 194
            // drawn for rows y + 390 to y + 510.
            PrintRow(x + 195, y + 390, "制版数：", mHeadFont, e);
            PrintRow(x + 195 + 72, y + 390, dTable.Rows[0]["EditionNum"].ToString() + "张", mHeadFont2, e);

            PrintRow(x + 30, y + 420, "轧线：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 420, dTable.Rows[0]["Jam"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 420, "改角码：", mHeadFont, e);
            PrintRow(x + 195 + 72, y + 420, dTable.Rows[0]["AlterCode"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 450, "滚线：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 450, dTable.Rows[0]["Roll"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 480, "孔径：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 480, dTable.Rows[0]["Aperture"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 480, "纵向孔距：", mHeadFont, e);
            PrintRow(x + 195 + 90, y + 480, dTable.Rows[0]["VAperture"].ToString(), mHeadFont2, e);

            //协议书下部分
            PrintRow(x + 30, y + 780, "发票代码：", mHeadFont, e);
            // Lower block from y + 780: invoice, serial and barcode ranges, colour, roll and
            // finishing details on the left, the memo on the right, and staff names in the bottom
            // two rows.
            PrintRow(x + 30 + 90, y + 780, dTable.Rows[0]["InvoiceCode"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 810, "流水号码：", mHeadFont, e);
            // Start and end values are joined with an arrow, e.g. 1001 and 2000 print as
            // 1001—>2000.
            PrintRow(x + 30 + 90, y + 810, dTable.Rows[0]["SeqStart"].ToString() +
                "—>" + dTable.Rows[0]["SeqEnd"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 840, "条 形 码：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 840, dTable.Rows[0]["BarCodeStart"].ToString() + "—>" +
                dTable.Rows[0]["BarCodeEnd"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 870, "颜    色：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 870, dTable.Rows[0]["Color"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 870, "附      样：", mHeadFont, e);
            PrintRow(x + 195 + 108, y + 870, dTable.Rows[0]["Sample"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 900, "卷式芯管：", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 900, dTable.Rows[0]["Wrap"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 900, "外径或卷长：", mHeadFont, e);
            PrintRow(x + 195 + 108, y + 900, dTable.Rows[0]["OutDia"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 930, "卷向：印面：", mHeadFont, e);
            PrintRow(x + 30 + 108, y + 930, dTable.Rows[0]["PrintSide"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 930, "头尾：", mHeadFont, e);
            PrintRow(x + 195 + 54, y + 930, dTable.Rows[0]["Aspect"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 960, "平张：", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 960, dTable.Rows[0]["PaperBack"].ToString(), mHeadFont2, e);

            PrintRow(x + 195, y + 960, "位置：", mHeadFont, e);
            PrintRow(x + 195 + 54, y + 960, dTable.Rows[0]["PaperBackPosition"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 990, "打骑马钉  ", mHeadFont, e);
            PrintRow(x + 30 + 90, y + 990, dTable.Rows[0]["TackNum"].ToString() + " 只", mHeadFont2, e);

            PrintRow(x + 195, y + 990, "位置：", mHeadFont, e);
            PrintRow(x + 195 + 54, y + 990, dTable.Rows[0]["TackPosition"].ToString(), mHeadFont2, e);

            PrintRow(x + 370, y + 990, "业务员：", mHeadFont, e);
            PrintRow(x + 370 + 72, y + 990, dTable.Rows[0]["Sales"].ToString(), mHeadFont2, e);

            PrintRow(x + 512, y + 990, "联系电话：", mHeadFont, e);
            PrintRow(x + 512 + 90, y + 990, dTable.Rows[0]["SalesTel"].ToString(), mHeadFont2, e);

            PrintRow(x + 30, y + 1020, "封面:", mHeadFont, e);
            PrintRow(x + 30 + 54, y + 1020, dTable.Rows[0]["Cover"].ToString(), mHeadFont2, e);

            PrintRow(x + 150, y + 1020, "封底:", mHeadFont, e);
            PrintRow(x + 150 + 54, y + 1020, dTable.Rows[0]["BackCover"].ToString(), mHeadFont2, e);

            PrintRow(x + 270, y + 1020, "编号:", mHeadFont, e);
            PrintRow(x + 270 + 54, y + 1020, dTable.Rows[0]["Cnum"].ToString(), mHeadFont2, e);

            PrintRow(x + 370, y + 1020, "制  单：", mHeadFont, e);
            PrintRow(x + 370 + 72, y + 1020, dTable.Rows[0]["OPUser"].ToString(), mHeadFont2, e);

            // The memo is first cut to at most 350 width units as counted by GetStrBitLength,
            // which is 175 wide characters or 350 narrow ones.
            string memoStr = this.FormatStr(dTable.Rows[0]["Memo"].ToString(), 350);
            this.GetStrBytes(memoStr);
            int arrLen = memoStr.Length;
            string txtStr = "";
            // Rewraps the memo into lines of at most 36 width units. Each pass takes the longest
            // prefix that fits; if it holds a newline, text up to and including it is kept,
            // otherwise the prefix gets a newline appended. a counts consumed characters, so the
            // loop ends once the cut memo is used up. Example: 40 wide characters become lines of
            // 18, 18 and 4.
            for (int a = 0; a < arrLen; )
            {
                // While memoStr is not empty its first character is at most 2 units, below 36, so
                // position is at least 1 and every pass makes progress.
                int position = this.GetStrBitLength(memoStr, 36);
                string subStr = memoStr.Substring(0, position);
                int newLine = subStr.IndexOf("\n");
                if (newLine != -1)
                {
                    txtStr += subStr.Substring(0, newLine + 1);
                    memoStr = memoStr.Substring(newLine + 1);
                    a += newLine + 1;
                }
                else
                {
                    txtStr = txtStr + subStr + "\n";
                    memoStr = memoStr.Substring(position);
                    a += position;
                }
            }

            // The wrapped memo is drawn as one multi-line string in the right half of the lower
            // block; DrawString breaks it at each newline.
            PrintRow(x + 30 + 337, y + 780, txtStr, mHeadFont2, e);

            //页面要求
            PrintRow(x + 30, y + 510, "页面要求 ", mHeadFont, e);
            // Headings for up to seven page columns; their x offsets (80, 164, 248, 335, 416, 500,
            // 584) match the vertical rules drawn later.
            PrintRow(x + 30 + 80, y + 510, "第一页", mHeadFont, e);
            PrintRow(x + 30 + 164, y + 510, "第二页", mHeadFont, e);
            PrintRow(x + 30 + 248, y + 510, "第三页", mHeadFont, e);

            PrintRow(x + 30 + 335, y + 510, "第四页", mHeadFont, e);
            PrintRow(x + 30 + 416, y + 510, "第五页", mHeadFont, e);
            PrintRow(x + 30 + 500, y + 510, "第六页", mHeadFont, e);
            PrintRow(x + 30 + 584, y + 510, "第七页", mHeadFont, e);

            PrintRow(x + 30, y + 540, "内容 ", mHeadFont, e);
            PrintRow(x + 30, y + 570, "用纸", mHeadFont, e);
            // Blank lines stretch the two-character ink label down across the rows for ink colours
            // 1 to 4 and back colours 1 and 2.
            PrintRow(x + 30, y + 630, "墨\r\n\r\n\r\n色", mHeadFont, e);

            PrintRow(x + 30 + 30, y + 600, "1", mHeadFont, e);
            PrintRow(x + 30 + 30, y + 630, "2", mHeadFont, e);
            PrintRow(x + 30 + 30, y + 660, "3", mHeadFont, e);
            PrintRow(x + 30 + 30, y + 690, "4", mHeadFont, e);
            PrintRow(x + 30 + 30, y + 720, "反1", mHeadFont, e);
            PrintRow(x + 30 + 30, y + 750, "反2", mHeadFont, e);

            // The agreement's pages come back sorted by PageIndex into a new table of the same
            // DataSet; from here dTable refers to the pages, not the agreement.
            string select2 = "select * from PageDemand where SalesID='" + (salesid ?? "").Replace("'", "''") + "' order by PageIndex";
            dbc.FillDataSet(select2, dSet, "Page");
            dTable = dSet.Tables["Page"];

            // Only the first seven pages fit the seven columns; further rows are not drawn, and
            // with no page rows the grid stays empty.
            int len = dTable.Rows.Count;
            if (len > 7) len = 7;

            // Page n starts at x + 110 + 85n: page 0 at x + 110, on the rule at x + 30 + 80, page
            // 6 at x + 620. Each column lists content, paper, four front ink colours and two back
            // ink colours in rows 30 apart.
            for (int n = 0; n < len; n++)
            {
                PrintRow(x + 110 + n * 85, y + 540, dTable.Rows[n]["Content"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 570, dTable.Rows[n]["Paper"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 600, dTable.Rows[n]["InkColor1"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 630, dTable.Rows[n]["InkColor2"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 660, dTable.Rows[n]["InkColor3"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 690, dTable.Rows[n]["InkColor4"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 720, dTable.Rows[n]["BackInkColor1"].ToString(), mHeadFont2, e);
                PrintRow(x + 110 + n * 85, y + 750, dTable.Rows[n]["BackInkColor2"].ToString(), mHeadFont2, e);
            }

            //图示
            PrintRow(x + 30 + 337, y + 120, "图示：", mHeadFont, e);
            // Diagram in the right half: rectangles for paper and print area, dash-dot lines for
            // the hole rows, and arrows with small labels for paper width, hole pitch, margin,
            // fold width and head distance, all offset from x + 410 and y + 165 and raised by half
            // a line like the table rules.
            PrintLine(x + 30 + 380, y + 165 - ch / 2, x + 30 + 380 + 240, y + 165 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380, y + 420 - ch / 2, x + 30 + 380 + 240, y + 420 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 55, y + 165 + 30 - ch / 2, x + 30 + 580, y + 165 + 30 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 55, y + 165 + 225 - ch / 2, x + 30 + 580, y + 165 + 225 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 15, y + 165 - 15 - ch / 2, x + 30 + 380 + 15, y + 165 + 255 - ch / 2, mPen, e);
            PrintLine(x + 30 + 620, y + 165 - 15 - ch / 2, x + 30 + 620, y + 165 + 255 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 55, y + 165 + 30 - ch / 2, x + 30 + 380 + 55, y + 165 + 225 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 55 + 145, y + 165 + 30 - ch / 2, x + 30 + 380 + 55 + 145, y + 165 + 225 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 30, y + 165 - 5 - ch / 2, x + 30 + 380 + 30, y + 165 + 275 - ch / 2, mPen2, e);
            PrintLine(x + 30 + 605, y + 165 - 5 - ch / 2, x + 30 + 605, y + 165 + 275 - ch / 2, mPen2, e);
            PrintLine(x + 30 + 380 + 15, y + 165 - 15 - ch / 2, x + 30 + 380 + 15 + 80, y + 165 - 15 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 15 + 145, y + 165 - 15 - ch / 2, x + 30 + 380 + 15 + 225, y + 165 - 15 - ch / 2, mPen, e);
            // Arrowheads are text glyphs, nudged by a few units so their tips meet the ends of the
            // lines drawn just before.
            PrintRow(x + 30 + 380 + 11, y + 165 - 30 - 3, "◄", mHeadFont, e);
            PrintRow(x + 30 + 380 + 110, y + 165 - 30, "纸宽", mHeadFont4, e);
            PrintRow(x + 30 + 580 + 26, y + 165 - 30 - 3, "►", mHeadFont, e);

            PrintLine(x + 30 + 380 + 30, y + 250 - ch / 2, x + 30 + 380 + 30 + 40, y + 250 - ch / 2, mPen, e);
            PrintLine(x + 30 + 589 - 24, y + 250 - ch / 2, x + 30 + 605, y + 250 - ch / 2, mPen, e);
            PrintRow(x + 30 + 380 + 26, y + 250 - 18, "◄", mHeadFont, e);
            PrintRow(x + 30 + 380 + 100, y + 250 - 15, "纵向孔距", mHeadFont4, e);
            PrintRow(x + 30 + 591, y + 250 - 18, "►", mHeadFont, e);

            PrintLine(x + 30 + 380 + 15, y + 340 - ch / 2, x + 30 + 380 + 15 + 40, y + 340 - ch / 2, mPen, e);
            PrintRow(x + 30 + 380 + 11, y + 340 - 18, "◄", mHeadFont, e);
            PrintRow(x + 30 + 380 + 20, y + 340 - 40, "边距", mHeadFont4, e);
            PrintRow(x + 30 + 380 + 0 + 41, y + 340 - 18, "►", mHeadFont, e);

            PrintLine(x + 30 + 380 + 5, y + 165 - ch / 2, x + 30 + 380 + 5, y + 165 + 75 - ch / 2, mPen, e);
            PrintLine(x + 30 + 380 + 5, y + 345 - ch / 2, x + 30 + 380 + 5, y + 345 + 75 - ch / 2, mPen, e);
            PrintRow(x + 30 + 380 - 3, y + 165 - 9, "▲", mHeadFont4, e);
            PrintRow(x + 30 + 380 - 5, y + 165 + 95, "纵\r\n宽\r\n/\r\n折\r\n宽\r\n", mHeadFont4, e);
            PrintRow(x + 30 + 380 - 3, y + 165 + 236, "▼", mHeadFont4, e);

            PrintLine(x + 30 + 540, y + 165 - ch / 2, x + 30 + 540, y + 165 + 30 - ch / 2, mPen, e);
            PrintRow(x + 30 + 505, y + 165 - 7, "头\r\n距", mHeadFont4, e);
            PrintRow(x + 30 + 532, y + 165 + 11, "▼", mHeadFont4, e);

            //横线
            PrintLine(x + 28, y + 120 - ch / 2, x + 30 + 670, y + 120 - ch / 2, mPen, e);
            // Rules from y + 150 to y + 480 stop at x + 365, the centre divider, because the right
            // half holds the diagram; the full-width rules from y + 510 down bound the page grid
            // and the lower rows.
            PrintLine(x + 28, y + 150 - ch / 2, x + 30 + 335, y + 150 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 180 - ch / 2, x + 30 + 335, y + 180 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 210 - ch / 2, x + 30 + 335, y + 210 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 240 - ch / 2, x + 30 + 335, y + 240 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 270 - ch / 2, x + 30 + 335, y + 270 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 300 - ch / 2, x + 30 + 335, y + 300 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 330 - ch / 2, x + 30 + 335, y + 330 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 360 - ch / 2, x + 30 + 335, y + 360 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 390 - ch / 2, x + 30 + 335, y + 390 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 420 - ch / 2, x + 30 + 335, y + 420 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 450 - ch / 2, x + 30 + 335, y + 450 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 480 - ch / 2, x + 30 + 335, y + 480 - ch / 2, mPen, e);

            PrintLine(x + 28, y + 510 - ch / 2, x + 30 + 670, y + 510 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 540 - ch / 2, x + 30 + 670, y + 540 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 570 - ch / 2, x + 30 + 670, y + 570 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 600 - ch / 2, x + 30 + 670, y + 600 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 630 - ch / 2, x + 30 + 670, y + 630 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 660 - ch / 2, x + 30 + 670, y + 660 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 690 - ch / 2, x + 30 + 670, y + 690 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 720 - ch / 2, x + 30 + 670, y + 720 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 750 - ch / 2, x + 30 + 670, y + 750 - ch / 2, mPen, e);

            PrintLine(x + 28, y + 780 - ch / 2, x + 30 + 670, y + 780 - ch / 2, mPen, e);

            PrintLine(x + 28, y + 810 - ch / 2, x + 30 + 335, y + 810 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 840 - ch / 2, x + 30 + 335, y + 840 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 870 - ch / 2, x + 30 + 335, y + 870 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 900 - ch / 2, x + 30 + 335, y + 900 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 930 - ch / 2, x + 30 + 335, y + 930 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 960 - ch / 2, x + 30 + 335, y + 960 - ch / 2, mPen, e);

            PrintLine(x + 28, y + 990 - ch / 2, x + 30 + 670, y + 990 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 1020 - ch / 2, x + 30 + 670, y + 1020 - ch / 2, mPen, e);
            PrintLine(x + 28, y + 1050 - ch / 2, x + 30 + 670, y + 1050 - ch / 2, mPen, e);

            //竖线
            PrintLine(x + 28, y + 120 - ch / 2, x + 28, y + 1050 - ch / 2, mPen, e);

            PrintLine(x + 194, y + 390 - ch / 2, x + 194, y + 510 - ch / 2, mPen, e);

            // Page-grid verticals run from y + 510 to y + 780; the one at x + 110 continues to y +
            // 930 to split labels from values in the lower left.
            PrintLine(x + 30 + 80, y + 510 - ch / 2, x + 30 + 80, y + 930 - ch / 2, mPen, e);
            PrintLine(x + 30 + 164, y + 510 - ch / 2, x + 30 + 164, y + 780 - ch / 2, mPen, e);
            PrintLine(x + 30 + 248, y + 510 - ch / 2, x + 30 + 248, y + 780 - ch / 2, mPen, e);

            PrintLine(x + 30 + 335, y + 510 - ch / 2, x + 30 + 335, y + 780 - ch / 2, mPen, e);
            PrintLine(x + 30 + 416, y + 510 - ch / 2, x + 30 + 416, y + 780 - ch / 2, mPen, e);
            PrintLine(x + 30 + 500, y + 510 - ch / 2, x + 30 + 500, y + 780 - ch / 2, mPen, e);
            PrintLine(x + 30 + 584, y + 510 - ch / 2, x + 30 + 584, y + 780 - ch / 2, mPen, e);

            PrintLine(x + 194, y + 870 - ch / 2, x + 194, y + 1020 - ch / 2, mPen, e);
            PrintLine(x + 30 + 118, y + 1020 - ch / 2, x + 30 + 118, y + 1050 - ch / 2, mPen, e);
            PrintLine(x + 30 + 238, y + 1020 - ch / 2, x + 30 + 238, y + 1050 - ch / 2, mPen, e);
            PrintLine(x + 30 + 480, y + 990 - ch / 2, x + 30 + 480, y + 1050 - ch / 2, mPen, e);

            // Centre divider at x + 365 and right border at x + 700 span the whole table from y +
            // 120 to y + 1050.
            PrintLine(x + 30 + 335, y + 120 - ch / 2, x + 30 + 335, y + 1050 - ch / 2, mPen, e);

            PrintLine(x + 30 + 670, y + 120 - ch / 2, x + 30 + 670, y + 1050 - ch / 2, mPen, e);

            // Fonts and pens are released here because each paint makes new ones.
            mHeadlineFont1.Dispose(); mHeadlineFont2.Dispose(); mHeadFont.Dispose(); mHeadFont3.Dispose();
            mHeadFont2.Dispose(); mHeadFont4.Dispose(); mHeadFont5.Dispose(); mPen.Dispose(); mPen2.Dispose();
        }
        /// <summary>
        /// Draws text in black with its top-left corner at (X, Y); newlines in the text start new
        /// lines.
        /// </summary>
        private void PrintRow(int X, int Y, string PrintDocument,
            System.Drawing.Font PrintFont, System.Drawing.Graphics g)
        {
            g.DrawString(PrintDocument, PrintFont, System.Drawing.Brushes.Black, X, Y);
        }
        /// <summary>
        /// Takes doubles so callers can pass offsets that include ch / 2, and narrows them to float
        /// for GDI+.
        /// </summary>
        private void PrintLine(double X1, double Y1, double X2, double Y2, System.Drawing.Pen DrawPen,
            System.Drawing.Graphics g)
        {
            g.DrawLine(DrawPen, (float)X1, (float)Y1, (float)X2, (float)Y2);
        }
        /// <summary>
        /// Returns the longest prefix of txt that fits in len width units as measured by
        /// GetStrBitLength, or the whole string if it already fits.
        /// </summary>
        private string FormatStr(string txt, int len)
        {
            int position = this.GetStrBitLength(txt, len);
            return txt.Substring(0, position);
        }
        /// <summary>
        /// Same cut as the overload above, also handing back the prefix length in characters.
        /// </summary>
        private string FormatStr(string txt, int len, out int position)
        {
            position = this.GetStrBitLength(txt, len);
            return txt.Substring(0, position);
        }
        /// <summary>
        /// Counts how many leading characters of str fit in len width units. BitConverter gives a
        /// char's bytes in machine order, so on a little-endian machine b[1] is the high byte: a
        /// character above U+00FF counts 2, others 1. A character landing exactly on len is
        /// included, one passing it is not: with len 3, "ab中" sums 1, 2, 4 and returns 2; with len
        /// 4 it returns 3. If len is never reached, the full length is returned.
        /// </summary>
        private int GetStrBitLength(string str, int len)
        {
            int ini = 0;
            char[] c = str.ToCharArray();
            int a = 0;
            for (; a < c.Length; a++)
            {
                byte[] b = BitConverter.GetBytes(c[a]);
                if (b[1] != 0) ini += 2; else ini += 1;
                if (ini >= len)
                {
                    if (ini != len) break;
                    else { a++; break; }
                }
            }
            return a;
        }
        /// <summary>
        /// Totals the width units of the whole string by the same one-or-two rule, e.g. "ab中" gives
        /// 4.
        /// </summary>
        private int GetStrBytes(string str)
        {
            int ini = 0;
            foreach (char b in str.ToCharArray())
            {
                byte[] b1 = BitConverter.GetBytes(b);
                if (b1[1] != 0) ini += 2; else ini += 1;
            }
            return ini;
        }
        #endregion

        /// <summary>
        /// Load and the form's own Paint handler do nothing; all drawing happens on the picture
        /// box.
        /// </summary>
        private void FrmProtoclDetail_Load(object sender, System.EventArgs e)
        {

        }

        private void FrmProtoclDetail_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Redraws the whole agreement, including both database queries, each time Windows asks the
        /// picture box to repaint.
        /// </summary>
        private void picProtocol_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.PrintProtocol(this.SalesID, e.Graphics, opname);
        }

        /// <summary>
        /// Keeps the sheet 10 from the top and centres it horizontally when the panel is wider,
        /// e.g. a 1000-wide panel and the 780-wide sheet give x = 110; otherwise it sits at x = 10
        /// and the panel's scrollbars reach the rest.
        /// </summary>
        private void FrmProtoclDetail_Resize(object sender, System.EventArgs e)
        {
            if (picProtocol.Width < this.panel1.Width)
            {
                picProtocol.Location = new System.Drawing.Point((this.panel1.Width - picProtocol.Width) / 2, 10);
            }
            else
            {
                picProtocol.Location = new Point(10, 10);
            }
        }
    }
}
