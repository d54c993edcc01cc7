/*
 * Builds a one-page production work order for one sales ID and shows it in a print preview. The
 * constructor reads the order row, its part rows and its roll-line rows from the database into
 * three DataTables. It also loads optional page margins from PrintSetting.xml, then hands the
 * PrintDocument to a PrintPreviewControl. Rendering the preview calls pdoc_PrintPage, which draws
 * every text block, grid and frame from those tables. Two DrawGraphics overloads draw a scaled
 * sketch of either an envelope or an imposed sheet, with DrawSignet adding dimension arrows. Zoom
 * buttons, the mouse wheel and mouse dragging scroll the preview through non-public
 * PrintPreviewControl members that Init looks up by reflection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using Excel=Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Collections.Generic;

namespace MachineMain
{
    /// <summary>
    /// 生产工单预览
    /// </summary>
    public class FrmJobViewEx : System.Windows.Forms.Form
    {
        /// <summary>
        /// One barcode object is reused for every render. pdoc_PrintPage overwrites its BarCode
        /// with the order's SalesID before asking it for the bar pattern, so the initial value is
        /// never drawn.
        /// </summary>
        private CBarCode barcode = new CBarCode("00000000");
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnZoomBig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnZoomSmall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnExit;
        private PrintPreviewControl printPreviewControl1;
        /// <summary>
        /// Its PrintPage event is wired to pdoc_PrintPage in InitializeComponent. The constructor
        /// then sets its paper size and attaches it to the preview control.
        /// </summary>
        private PrintDocument pdoc;
        // ===========================================================================//
        // 参数设置
        // ===========================================================================//
        // 设置单元格坐标
        int PrintTop = 40;
        /// <summary>
        /// All four margins default to 40 page units until Preview reads PrintSetting.xml. Every
        /// coordinate in pdoc_PrintPage is an offset from PrintTop and PrintLeft.
        /// </summary>
        int PrintBottom = 40;
        int PrintLeft = 40;
        int PrintRight = 40;
        // 设置画笔
        Pen SolidPen = new Pen(Color.Blue, 1);
        /// <summary>
        /// Outlines the scaled plate rectangle in the sheet sketch, which cPublic.PrintRectangle
        /// also fills with light gray.
        /// </summary>
        Pen LightGrayPen = new Pen(Color.LightGray, 1);
        /// <summary>
        /// Used for the jam lines, the special jam line and the roll lines in the sheet sketch.
        /// Solid outlines and dividers use SolidPen instead.
        /// </summary>
        Pen DashPen = new Pen(Color.Blue, 1);
        // 设置笔刷
        Brush TextBrush = Brushes.Blue;
        /// <summary>
        /// A 9-point font used by the sketch methods and DrawSignet; DrawSignet also receives its
        /// Height as the gap left for dimension text. pdoc_PrintPage declares its own 10-point
        /// local named tFont, which hides this field inside that method.
        /// </summary>
        Font tFont = new Font("宋体", 9);
        // 初始化数据处理类
        DBclass dbc = new DBclass(true);
        // ==========================================================================
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reflection handle to PrintPreviewControl's non-public "position" field, which holds the
        /// preview's scroll offset as a Point. Init fills it, and the wheel and drag handlers read
        /// it.
        /// </summary>
        FieldInfo m_Position;
        /// <summary>
        /// Reflection handle to the control's non-public SetPositionNoInvalidate method. The wheel
        /// and drag handlers call it with a new offset Point.
        /// </summary>
        MethodInfo m_SetPositionMethod;
        // ==========================================================================
        // 全局屏幕捕获变量
        // ==========================================================================
        bool isMouseDown = false;
        /// <summary>
        /// Drag state: isMouseDown is true between MouseDown and MouseUp. startPosition is the
        /// pointer at the press and endPosition the latest pointer. curPos is the preview's scroll
        /// offset captured at the press.
        /// </summary>
        Point startPosition;
        Point endPosition;
        Point curPos;
        //===============================================================================//
        // 全局变量
        //===============================================================================//
        DataTable PrintJobTable;
        /// <summary>
        /// Filled once by Preview and read again each time the page is rendered. Row 0 of
        /// PrintJobTable is the order. PrintPageTable has one row per part, sorted by PageIndex.
        /// </summary>
        DataTable PrintPageTable;
        /// <summary>
        /// One row per roll line, sorted by RowNo. Its LeftSpace values are listed as text and also
        /// drawn as vertical lines in the sheet sketch.
        /// </summary>
        DataTable PrintRollTable;
        public FrmJobViewEx(string mSalesID)
        {
            // The order here matters. InitializeComponent must create printPreviewControl1 before
            // Init attaches handlers to it. Preview must fill the tables before Document is
            // assigned, because rendering the preview runs pdoc_PrintPage, which reads them.
            InitializeComponent();
            this.Init();
            Preview(mSalesID);
            // PaperSize takes hundredths of an inch, so 964 by 1220 gives a 9.64 by 12.2 inch
            // page. The name "test" is only a label on the size.
            pdoc.DefaultPageSettings.PaperSize = new PaperSize("test", 964, 1220);
            // Once the control has a Document, it renders preview pages by raising PrintPage, so
            // pdoc_PrintPage runs at this point or soon after.
            printPreviewControl1.Document = pdoc;  //添加print document到预览控件
        }

        // =============================================================
        // 预览函数
        // =============================================================
        private void Preview(string mSalesID)
        {
            // Each single quote in the ID is doubled so it stays inside the SQL string literal;
            // for example O'Neil becomes O''Neil. A null ID becomes an empty string, which matches
            // only rows whose SalesID is empty.
            string safeID = (mSalesID ?? "").Replace("'", "''");
            string strSalesSql = "select * from JobList where SalesID='" + safeID + "'";
            // Sorting by PageIndex keeps the part columns in the paper grid and the rows of the
            // loss table in part order.
            string strPageSql = "select * from PageDemand where SalesID='" + safeID
                + "' order by PageIndex";
            // Only rows with Type 'Roll' are loaded, in RowNo order, so roll lines are listed and
            // drawn in that order.
            string strRollSql = "select * from JobLineList where SalesID='" + safeID 
                + "' and Type='Roll' order by RowNo";
            DataSet ds = new DataSet();
            // Each result set is stored under the name passed here, and the same names are used to
            // read the tables back below.
            dbc.FillDataSet(strPageSql, ds, "PageList");
            dbc.FillDataSet(strSalesSql, ds, "JobList");
            dbc.FillDataSet(strRollSql, ds, "RollList");
            PrintRollTable = ds.Tables["RollList"];
            PrintJobTable = ds.Tables["JobList"];
            PrintPageTable = ds.Tables["PageList"];

           // 如果打印设置文件存在，初始化打印页边距
            if (File.Exists("PrintSetting.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch any external DTD or entity referenced by
                // the settings file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("PrintSetting.xml");
                XmlNode xmlnode;
                // The file is expected to contain PrintSetting/Margins/Top, Bottom, Left and
                // Right. If a node is missing its variable is null, and reading InnerText throws
                // out of the constructor. Non-integer text makes Convert.ToInt32 throw in the same
                // way.
                xmlnode = xmlDoc.SelectSingleNode("PrintSetting/Margins/Top");
                XmlNode xmlnode1 = xmlDoc.SelectSingleNode("PrintSetting/Margins/Bottom");
                XmlNode xmlnode2 = xmlDoc.SelectSingleNode("PrintSetting/Margins/Left");
                XmlNode xmlnode3 = xmlDoc.SelectSingleNode("PrintSetting/Margins/Right");
                // 初始化页边距
                PrintTop = Convert.ToInt32(xmlnode.InnerText.Trim());
                PrintBottom = Convert.ToInt32(xmlnode1.InnerText.Trim());
                PrintLeft = Convert.ToInt32(xmlnode2.InnerText.Trim());
                PrintRight = Convert.ToInt32(xmlnode3.InnerText.Trim());
            }

        }

        //关闭打印预览
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closing the form releases the designer components through Dispose.
            this.Close();
        }

        //放大 
        private void btnZoomBig_Click(object sender, System.EventArgs e)
        {
            // Zoom starts at 1 and rises by 0.5 per click. From 5.0 it still goes to 5.5, and only
            // then does the guard stop it, so the largest zoom is 5.5.
            if (printPreviewControl1.Zoom > 5) return;  //如果显示比例大于5就表示比例够大了，退出
            printPreviewControl1.Zoom = printPreviewControl1.Zoom + 0.5;  //每次放大0.5倍
        }

        //缩小
        private void btnZoomSmall_Click(object sender, System.EventArgs e)
        {
            // From 1.0 one click gives 0.5, after which the guard stops further shrinking, so 0.5
            // is the smallest zoom.
            if (printPreviewControl1.Zoom < 1) return;  //如果显示比例小于1就表示比例够小了
            printPreviewControl1.Zoom = printPreviewControl1.Zoom - 0.5;  //每次缩小0.5倍
        }
        #region PrintPreviewControl鼠标控制
        //初始化
        private void Init()
        {
            // Both members are found by their exact non-public names on PrintPreviewControl. If
            // either lookup returns null, the wheel and drag handlers throw when they call
            // GetValue or Invoke.
            Type type = typeof(PrintPreviewControl);
            this.m_Position = type.GetField("position",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.ExactBinding);
            this.m_SetPositionMethod = type.GetMethod("SetPositionNoInvalidate",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.ExactBinding);

            // The handlers are attached here rather than in the designer code, after the
            // reflection lookups they depend on have run.
            printPreviewControl1.MouseWheel += new MouseEventHandler(printPreviewControl1_MouseWheel);
            // Clicking the preview selects and focuses it, so later wheel messages reach the
            // control and not only the form.
            printPreviewControl1.Click += new EventHandler(printPreviewControl1_Click);
            printPreviewControl1.MouseDown += new MouseEventHandler(printPreviewControl1_MouseDown);
            printPreviewControl1.MouseUp += new MouseEventHandler(printPreviewControl1_MouseUp);
            printPreviewControl1.MouseMove += new MouseEventHandler(printPreviewControl1_MouseMove);
            // The form's own wheel event goes to the same handler, so the wheel scrolls the
            // preview even while the form holds focus.
            this.MouseWheel += new MouseEventHandler(printPreviewControl1_MouseWheel);
        }

        private void printPreviewControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without a wheel there is nothing to scroll, so the offset is left alone.
            if (!SystemInformation.MouseWheelPresent)  
                return;

            int scrollValue;
            // Converts wheel travel into page pixels. Take one notch down: Delta is -120,
            // ScrollDelta is 120 and ScrollLines is 3. That gives 1 × 3 × 12 = 36, so at Zoom 1
            // the offset moves by 36.
            float numberOfNotches = (float)Math.Abs(e.Delta) / (float)SystemInformation.MouseWheelScrollDelta;
            numberOfNotches *= SystemInformation.MouseWheelScrollLines;
            numberOfNotches *= 12;  // 12 is the equivalent of ScrollableControl.DefaultScrollStep; this member is protected and internal.
            // Scaling by Zoom keeps the step proportional to the enlarged page. At Zoom 2 the same
            // notch moves the offset by 72.
            numberOfNotches *= (float)this.printPreviewControl1.Zoom;
            //--ve sign for scrolling down
            if (e.Delta < 0)
                scrollValue = (int)numberOfNotches;
            else
                scrollValue = (int)-numberOfNotches;

            // Only Y changes. The current offset is read from the private field, and the new Point
            // is applied through the private setter.
            Point pos = (Point)m_Position.GetValue(printPreviewControl1);
            m_SetPositionMethod.Invoke(printPreviewControl1, new object[] { new Point(pos.X, pos.Y + scrollValue) });
        }

        private void printPreviewControl1_Click(object sender, EventArgs e)
        {
            // Select and Focus together make the preview the active control, so MouseWheel events
            // arrive on it.
            printPreviewControl1.Select();
            printPreviewControl1.Focus();
        }

        private void printPreviewControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks a drag as active so MouseMove starts panning.
            isMouseDown = true;
            startPosition = new Point(e.X, e.Y);
            // The offset at the press is the fixed base for the whole drag. Each move adds the
            // total pointer travel since the press, so errors do not accumulate.
            curPos = (Point)m_Position.GetValue(printPreviewControl1);
        }

        private void printPreviewControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending the drag stops MouseMove from panning. The release point is applied once more
            // as the final offset.
            isMouseDown = false;
            endPosition = new Point(e.X, e.Y);
            // New offset = base + (press − release). For example, with base (0,100), a press at
            // (200,300) and a release at (180,250), the new offset is (20,150), so the page
            // follows the pointer.
            m_SetPositionMethod.Invoke(printPreviewControl1, new object[] { new Point(curPos.X + (startPosition.X - endPosition.X), curPos.Y + (startPosition.Y - endPosition.Y)) });
        }

        private void printPreviewControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Same formula as MouseUp, applied on every move while the button is down, so the
                // page tracks the pointer live.
                endPosition = new Point(e.X, e.Y);
                this.m_SetPositionMethod.Invoke(this.printPreviewControl1, new object[] { new Point(curPos.X + (startPosition.X - endPosition.X), curPos.Y + (startPosition.Y - endPosition.Y)) });
            }
        }
        #endregion

        /// <summary>
        /// 打印页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pdoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Without an order row there is nothing to lay out and the page stays blank. The
            // finally block still runs and ends the document after this one page.
            if (PrintJobTable.Rows.Count < 1)
                return;
            // Any exception while drawing is caught below and shown in a message box, and the rest
            // of the page stays undrawn. A missing column, an empty value passed to Convert, or a
            // missing row would each cause this.
            try
            {
                // 初始化
                int PrintY = PrintTop;
                // PrintX and PrintY anchor the whole layout. Each block below sets x and y as
                // fixed offsets from them, apart from the right-hand column, which grows row by
                // row.
                int PrintX = PrintLeft;
                // 打印对象表格
                Font tFont = new Font("宋体", 10);
                // These fonts and the pen are local to one render. They are disposed at the end of
                // the try block.
                Font bFont = new Font("宋体", 10, FontStyle.Bold);
                Font mFont = new Font("黑体", 14, FontStyle.Bold);
                Font hFont = new Font("Arial", 14, FontStyle.Bold);
                Font iFont = new Font("宋体", 11, FontStyle.Bold);
                // A 0.5-wide black pen is used for every table rule and rounded frame on the page.
                // The sketch uses the blue field pens.
                Pen pen = new Pen(Color.Black, 0.5f);
                // x and y act as a drawing cursor. x1, y1, w and h are reused for frame corners,
                // sizes and running heights in each block.
                int x, y, x1, y1, w, h;
                // Counts the rows used by the right-hand sections, one per printed line. After
                // packing, it sets how tall the three memo blocks can be.
                int EndHeight = 0;
                // ===================================================================//
                //    订单显示部分
                // ===================================================================//
                PrintRow(PrintX, PrintY - 5, PrintJobTable.Rows[0]["ProdMode"].ToString(), hFont, e);
                // The barcode starts 590 units right of the margin and just below the title
                // baseline.
                x = PrintX + 590;
                y = PrintY + 10;
                // The order's SalesID is encoded, and the same ID is also printed as text just
                // above the bars.
                barcode.BarCode = PrintJobTable.Rows[0]["SalesID"].ToString();
                string barStr = barcode.GetPaintBarString();
                // The ratio scales wide elements against the narrow width given by BarCodeWeight.
                // BarCodeHeight is the bar height.
                double pRatio = barcode.BarCodeWidgeToNarrowRatio;
                int pWeight = (int)barcode.BarCodeWeight;
                int pHeight = barcode.BarCodeHeight;
                int cx = 0;
                // Each character of the pattern is one element, and '1' marks a wide one. With
                // ratio 2.5 and weight 2, a '1' is 5 units wide and anything else is 2 units.
                // Elements are laid side by side by advancing x.
                for (int i = 0; i < barStr.Length; i++)
                {
                    if (barStr[i] == '1')
                        cx = (int)(pRatio * pWeight);
                    else
                        cx = pWeight;
                    // Even positions are black and odd positions white, so the pattern always
                    // starts with a bar and then alternates bar and space.
                    e.Graphics.FillRectangle((i % 2 == 0 ?
                        System.Drawing.Brushes.Black : System.Drawing.Brushes.White), x, y, cx, pHeight);
                    x += cx;
                }
                // The document title is centred by eye, with a fixed offset of 220 from the left
                // margin.
                PrintRow(PrintX + 220, PrintY - 10, "样例企业生产通知单", mFont, e);
                PrintRow(PrintX + 600, PrintY - 15, PrintJobTable.Rows[0]["SalesID"].ToString(), hFont, e);
                #region 生产资料区
                // ====================================================
                // 首行
                // ====================================================
                x = PrintX;
                // First row: only the delivery date, above the boxed area.
                y = PrintY + 20;
                PrintRow(x, y, "交货日期", bFont, e);
                PrintRow(x + 70, y, PrintJobTable.Rows[0]["DeliverDate"].ToString(), tFont, e);
                // ====================================================
                // 二行
                // ====================================================
                x = PrintX;
                // Rows 2 to 4 share one frame. x1 and y1 sit 2 units up and left of the text, w is
                // the frame width, and h starts at one row and grows by 20 per row.
                y = PrintY + 40;
                x1 = x - 2;
                y1 = y - 2;
                w = 695;
                h = 20;

                PrintRow(x, y, "订货单位", bFont, e);
                PrintRow(x + 70, y, PrintJobTable.Rows[0]["CstName"].ToString(), tFont, e);

                // Column 522 holds the second label/value pair in rows 2 to 4, with values 70
                // units right of each label.
                PrintRow(x + 522, y, "联次", bFont, e);
                PrintRow(x + 522 + 70, y, PrintJobTable.Rows[0]["PageNum"].ToString() + "联", tFont, e);

                // The order quantity sits at 696, which falls in the separate narrow frame drawn
                // beside the main one.
                PrintRow(x + 696, y, "订货数量", bFont, e);
                // Quantity and unit are joined, e.g. "5000本". The trailing line break only adds
                // empty space below the text.
                String strTemp = PrintJobTable.Rows[0]["Num"].ToString() + PrintJobTable.Rows[0]["Unit"].ToString() + "\r\n";
                PrintRow(x + 696 + 70, y, strTemp, tFont, e);
                // ====================================================
                // 三行
                // ====================================================
                x = PrintX;
                // Each new row moves y down 20 and grows h, so after row 4 the frame height is 60.
                y = y + 20;
                h = h + 20;

                // The rule sits 2 units above the row text, separating it from the row above
                // across the main frame.
                PrintLine(x - 2, y - 2,x+696-3,y-2, pen, e);
                PrintRow(x, y, "产品名称", bFont, e);
                PrintRow(x + 70, y, PrintJobTable.Rows[0]["Name"].ToString(),
                    tFont, e);

                PrintRow(x + 522, y, "业务员", bFont, e);
                PrintRow(x + 522 + 70, y, PrintJobTable.Rows[0]["Sales"].ToString(), tFont, e);
                // ====================================================
                // 四行
                // ====================================================
                x = PrintX;
                y = y + 20;
                h = h + 20;

                PrintLine(x - 2,y-2, x + 696 - 3, y - 2, pen, e);
                PrintRow(x, y, "接单日期", bFont, e);
                PrintRow(x + 70, y, PrintJobTable.Rows[0]["AcceptDate"].ToString(), tFont, e);

                PrintRow(x + 174, y, "下单日期", bFont, e);
                PrintRow(x + 174 + 70, y, PrintJobTable.Rows[0]["MakeTime"].ToString(), tFont, e);

                PrintRow(x + 348, y, "制单人", bFont, e);
                PrintRow(x + 348 + 70, y, PrintJobTable.Rows[0]["OPUser"].ToString(), tFont, e);

                PrintRow(x + 522, y, "联系电话", bFont, e);
                PrintRow(x + 522 + 70, y, PrintJobTable.Rows[0]["SalesTel"].ToString(), tFont, e);

                // The vertical at 65 separates labels from values in all three framed rows. The
                // four lines that follow span only row 4 (y1+40 to y1+58), the only row with four
                // label/value pairs.
                PrintLine(x1 + 65, y1, x1 + 65, y1 + h - 2, pen, e);
                PrintLine(x1 + 174, y1 + 40, x1 + 174, y1 + 60 - 2, pen, e);
                PrintLine(x1 + 174 + 65, y1 + 40, x1 + 174 + 65, y1 + 60 - 2, pen, e);
                PrintLine(x1 + 344, y1 + 40, x1 + 344, y1 + 60 - 2, pen, e);
                PrintLine(x1 + 344 + 65, y1 + 40, x1 + 344 + 65, y1 + 60 - 2, pen, e);
                // The lines at 522 and 587 span all three framed rows, because each of those rows
                // has a pair in that column.
                PrintLine(x1 + 522, y1, x1 + 522, y1 + 60 - 2, pen, e);
                PrintLine(x1 + 522 + 65, y1, x1 + 522 + 65, y1 + 60 - 2, pen, e);
                #region 绘制印张
                // Draws the main frame, 695 wide and 58 tall, plus a 171-wide frame starting 2
                // units to its right that holds the order quantity.
                DrawRoundRectangle(e.Graphics, pen,new Rectangle(x1, y1, w, h - 2),4);
                DrawRoundRectangle(e.Graphics, pen,new Rectangle(x1 + w + 2, y1, 171, h - 2),4);
                #endregion
                // ====================================================
                // 五行
                // ====================================================
                x = PrintX;
                // Row 5 holds column headings for the size fields. The values go on row 6 in the
                // same columns.
                y = y + 20;

                PrintRow(x, y, "版号", bFont, e);
                PrintRow(x + 30, y, PrintJobTable.Rows[0]["ProdCode"].ToString(), tFont, e);
                PrintRow(x + 119, y, "成品尺寸", bFont, e);
                PrintRow(x + 198, y, "上下", bFont, e);
                PrintRow(x + 230, y, "左右", bFont, e);
                PrintRow(x + 265, y, "拼版尺寸", bFont, e);
                PrintRow(x + 327, y, "用纸宽度", bFont, e);
                // An empty paper width is shown as "0mm" rather than left blank.
                double TestLength = 0;
                if (PrintJobTable.Rows[0]["PaperWidth"].ToString() != "")
                    TestLength = Convert.ToDouble(PrintJobTable.Rows[0]["PaperWidth"].ToString());
                PrintRow(x + 327 + 60, y,
                    TestLength.ToString() + "mm", tFont, e);

                // ====================================================
                // 六行
                // ====================================================
                x = PrintX;
                y = y + 20;
                PrintRow(x, y, "菲林数量", bFont, e);
                PrintRow(x + 70, y, PrintJobTable.Rows[0]["FilmNum"].ToString(),
                    tFont, e);

                // Sizes go through double and back to string so stored decimals lose trailing
                // zeros; "210.00", "297.00" and 3 parts print as "210*297*3". Both size columns
                // must hold numbers here, or the catch block reports the error.
                PrintRow(x + 119, y, Convert.ToDouble(PrintJobTable.Rows[0]["ProdWidth"].ToString()).ToString() + "*"
                   + Convert.ToDouble(PrintJobTable.Rows[0]["ProdHeight"].ToString()).ToString() + "*" + PrintJobTable.Rows[0]["PageNum"].ToString(), tFont, e);

                PrintRow(x + 198, y,
                    PrintJobTable.Rows[0]["UpDownPlate"].ToString() + "拼", tFont, e);
                PrintRow(x + 230, y,
                    PrintJobTable.Rows[0]["LeftRightPlate"].ToString() + "拼", tFont, e);
                // The plate size is printed only when PlateWidth is filled. PlateHeight must then
                // also hold a number.
                if (PrintJobTable.Rows[0]["PlateWidth"].ToString() != "")
                    PrintRow(x + 265, y,
                       Convert.ToDouble(PrintJobTable.Rows[0]["PlateWidth"].ToString()).ToString()
                       + "*" + Convert.ToDouble(PrintJobTable.Rows[0]["PlateHeight"].ToString()).ToString(), tFont, e);

                PrintRow(x + 327, y, "滚筒尺寸", bFont, e);
                TestLength = 0;
                // The roll size is shown in inches. The sketch later uses the same value
                // multiplied by 25.4.
                if (PrintJobTable.Rows[0]["RollSpec"].ToString() != "")
                    TestLength = Convert.ToDouble(PrintJobTable.Rows[0]["RollSpec"].ToString());
                PrintRow(x + 327 + 60, y,
                    TestLength.ToString() + "in", tFont, e);

                #endregion

                #region 特殊工艺部分
                // ============================================================================//
                // 特殊工艺要求 x=PrintX+435 y=PrintY+100
                // ============================================================================//
                int row = 0;
                int tempRow = 0;
                string SectionTitle = "";
                List<int> Px = null;
                List<int> Py = null;
                int SectionTitleY = 0;
                // The right column starts at PrintX+435. The 20-unit strip up to PrintX+455 holds
                // vertical section titles, and items start 25 units in.
                x = PrintX + 30 + 405;
                // Moving y back 20 puts the right column's first row level with row 5, at
                // PrintY+100.
                y = y - 20;
                // SectionTitleY marks where the current section began, for its title and its
                // closing rule.
                SectionTitleY = y;
                // 刀模
                if (PrintJobTable.Rows[0]["QuireNum"].ToString() != ""
                    && PrintJobTable.Rows[0]["QuireNum"].ToString() != "0")
                {
                    // Drawn only when QuireNum is neither empty nor "0". The same value later
                    // picks the hole pattern in the sketch, where "2" and "4" are drawn.
                    PrintRow(x + 25, y, "刀模", bFont, e);
                    PrintRow(x + 25 + 40, y,
                        PrintJobTable.Rows[0]["QuireNum"].ToString(), tFont, e);
                    PrintRow(x + 25 + 40 + 40, y, "排", bFont, e);

                    PrintRow(x + 25 + 102, y, "孔径", bFont, e);
                    PrintRow(x + 25 + 102 + 40, y,
                        PrintJobTable.Rows[0]["Aperture"].ToString(), tFont, e);

                    PrintRow(x + 25 + 205, y, "孔距", bFont, e);
                    PrintRow(x + 25 + 205 + 40, y,
                        PrintJobTable.Rows[0]["VAperture"].ToString(), tFont, e);
                    // Every printed line in the right column does the same three things. It counts
                    // toward row for its section and toward EndHeight for memo sizing, then moves
                    // y down 20.
                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                // 轧线
                if (PrintJobTable.Rows[0]["JamNum"].ToString() != ""
                    && PrintJobTable.Rows[0]["JamNum"].ToString() != "0")
                {
                    // Also shown only for a non-empty, non-"0" count. JamPart, printed here, is
                    // also the number of equal parts the sketch divides the sheet height into.
                    PrintRow(x + 25, y, "轧线", bFont, e);
                    PrintRow(x + 25 + 40, y,
                        PrintJobTable.Rows[0]["JamNum"].ToString(), tFont, e);
                    PrintRow(x + 25 + 40 + 40, y, "根", bFont, e);

                    PrintRow(x + 25 + 102, y, "比例", bFont, e);
                    PrintRow(x + 25 + 102 + 40, y,
                        PrintJobTable.Rows[0]["JamScale"].ToString(), tFont, e);

                    PrintRow(x + 25 + 205, y, "等分",
                        bFont, e);
                    // An empty JamPart leaves the value cell blank, and the sketch then draws no
                    // division lines.
                    if (PrintJobTable.Rows[0]["JamPart"].ToString() != "")
                        PrintRow(x + 25 + 205 + 40, y,
                           PrintJobTable.Rows[0]["JamPart"].ToString(), tFont, e);

                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                // 滚线
                if (PrintJobTable.Rows[0]["RollNum"].ToString() != ""
                     && PrintJobTable.Rows[0]["RollNum"].ToString() != "0")
                {
                    PrintRow(x + 25, y, "滚线", bFont, e);
                    PrintRow(x + 25 + 40, y,
                        PrintJobTable.Rows[0]["RollNum"].ToString(), tFont, e);
                    PrintRow(x + 25 + 40 + 40, y, "根", bFont, e);

                    PrintRow(x + 25 + 102, y, "比例", bFont, e);
                    PrintRow(x + 25 + 102 + 40, y,
                        PrintJobTable.Rows[0]["RollScale"].ToString(), tFont, e);

                    PrintRow(x + 25 + 205, y, "距纸边", bFont, e);
                    string strRoll = "";
                    // Joins every roll row's LeftSpace with a trailing comma, e.g. "10,25,". With
                    // no roll rows the cell is empty.
                    for (int j = 0; j < PrintRollTable.Rows.Count; j++)
                    {
                        strRoll = strRoll + PrintRollTable.Rows[j]["LeftSpace"].ToString() + ",";
                    }
                    PrintRow(x + 25 + 205 + 50, y, strRoll, tFont, e);
                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                #region 基本
                // Closes the section when it printed anything. The title "基本" is two stacked
                // lines, 40 units tall. With one item, y is pushed to 40 below the section start
                // so the title fits. Otherwise y already sits below the items. A rule 433 wide
                // then ends the section.
                if (row != 0)
                {
                    SectionTitle = "基\r\n本";
                    switch (row)
                    {
                        case 1:
                            PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                            y = SectionTitleY + 2 * 20;
                            x1 = x - 2;
                            y1 = y - 2;
                            PrintLine(x1,
                                 y1, x1 + 405 + 30 - 2, y1, pen, e);
                            break;
                        default:
                            PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                            x1 = x - 2;
                            y1 = y - 2;
                            PrintLine(x1,
                                 y1, x1 + 405 + 30 - 2, y1, pen, e);
                            break;
                    }
                }
                // The counter is reset, and the next section starts where this one ended.
                row = 0;
                SectionTitleY = y;
                #endregion
                // ===================================================
                // 油墨与上光特殊要求
                // ===================================================
                // 号码颜色
                if (PrintJobTable.Rows[0]["NumberStart"].ToString() != "")
                {
                    // Shown when a start number exists. The range is written as start—>end with
                    // the number colour in front.
                    PrintRow(x + 25, y, "号码颜色", bFont, e);
                    PrintRow(x + 25 + 80, y,
                        PrintJobTable.Rows[0]["DataColor"].ToString(), tFont, e);

                    PrintRow(x + 25 + 120, y, "号码起止号", bFont, e);
                    PrintRow(x + 25 + 120 + 80, y,
                        PrintJobTable.Rows[0]["NumberStart"].ToString() + "—>"
                        + PrintJobTable.Rows[0]["NumberEnd"].ToString(), tFont, e);

                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                // 条码位置
                if (PrintJobTable.Rows[0]["BarCodeStart"].ToString() != "")
                {
                    // Shown when a barcode start number exists. Only the label is printed in the
                    // data-name cell, followed by the start—>end range.
                    PrintRow(x + 25, y, "数据名", bFont, e);
                    PrintRow(x + 25 + 120, y, "条码起止号", bFont, e);
                    PrintRow(x + 25 + 120 + 80, y,
                        PrintJobTable.Rows[0]["BarCodeStart"].ToString() + "—>"
                        + PrintJobTable.Rows[0]["BarCodeEnd"].ToString(), tFont, e);

                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                // 数据方式
                if (PrintJobTable.Rows[0]["DataMakeMode"].ToString() != "")
                {
                    PrintRow(x + 25, y, "号码制作方式", bFont, e);
                    PrintRow(x + 25 + 120, y,
                        PrintJobTable.Rows[0]["DataMakeMode"].ToString(), tFont, e);
                    // A stored "1" in PrintSample adds a check mark for attached first and last
                    // samples.
                    if (PrintJobTable.Rows[0]["PrintSample"].ToString() == "1")
                    {
                        PrintRow(x + 25 + 120 + 180, y, "附首尾样张", bFont, e);
                        PrintRow(x + 25 + 120 + 180 + 120, y, "√", tFont, e);
                    }
                    row++;
                    EndHeight++;
                    y = y + 20;
                }
                // Same closing rule as the first section, with the two-line title "号码" and the
                // 40-unit minimum height.
                if (row != 0)
                {
                    SectionTitle = "号\r\n码";
                    switch (row)
                    {
                        case 1:
                            PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                            y = SectionTitleY + 2 * 20;
                            x1 = x - 2;
                            y1 = y - 2;
                            PrintLine(x1,
                                 y1, x1 + 405 + 30 - 2, y1, pen, e);
                            break;
                        default:
                            PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                            x1 = x - 2;
                            y1 = y - 2;
                            PrintLine(x1,
                                 y1, x1 + 405 + 30 - 2, y1, pen, e);

                            break;
                    }
                }
                row = 0;
                SectionTitleY = y;
                // ==================================================
                // 打印内容确定
                // ==================================================
                Px = new List<int>();
                Py = new List<int>();
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Py.Add(y);
                Py.Add(y);
                Py.Add(y + 20);
                Py.Add(y + 20);
                Py.Add(y + 40);
                Py.Add(y + 40);
                row = 0;
                // The section content depends on the product mode string. Each known mode sets its
                // own two-line title and fills slots only for non-empty fields.
                switch (PrintJobTable.Rows[0]["ProdMode"].ToString())
                {
                    #region 卷式
                    // Both roll modes share one layout with up to four items.
                    case "卷式票据":
                    case "卷式账单":
                        SectionTitle = "卷\r\n式";
                        if (PrintJobTable.Rows[0]["Wrap"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "筒芯规格", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["Wrap"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["OutDia"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "外径/卷长", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["OutDia"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["Aspect"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "头尾", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["Aspect"].ToString(), tFont, e);

                            row++;
                        }
                        if (PrintJobTable.Rows[0]["PrintSide"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "印面", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["PrintSide"].ToString(), tFont, e);
                            row++;
                        }

                        break;
                    #endregion
                    #region 本式
                    // The bound mode has up to six items, enough to fill all six slots. Cover and
                    // back cover are shown only when stored as "1".
                    case "本式票据":
                        SectionTitle = "本\r\n式";
                        if (PrintJobTable.Rows[0]["Paperback"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "平装", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["Paperback"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["PaperbackPosition"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "平装位置", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["PaperbackPosition"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["TackNum"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "骑马钉", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["TackNum"].ToString() + " 只", tFont, e);

                            row++;
                        }
                        if (PrintJobTable.Rows[0]["TackPosition"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "位置", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["TackPosition"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["Cover"].ToString() == "1")
                        {
                            PrintRow(Px[row], Py[row],
                                "封面", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                "√", tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["BackCover"].ToString() == "1")
                        {
                            PrintRow(Px[row], Py[row],
                                "封底", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                "√", tFont, e);
                            row++;
                        }
                        break;
                    #endregion
                    #region 信封
                    // The envelope section shows model plus spec together, then window shape, size
                    // and position when present.
                    case "信封":
                        SectionTitle = "信\r\n封";
                        if (PrintJobTable.Rows[0]["EnvelopeMode"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row], "型号规格", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["EnvelopeMode"].ToString()
                                + PrintJobTable.Rows[0]["EnvelopeSpec"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["WindowShape"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "窗口形状", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                PrintJobTable.Rows[0]["WindowShape"].ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["WindowWidth"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "窗口尺寸", bFont, e);
                            // When WindowWidth is filled, both width and height must hold numbers.
                            // They are normalized through double, e.g. "90.0" prints as "90".
                            PrintRow(Px[row] + 80, Py[row],
                                Convert.ToDouble(
                                PrintJobTable.Rows[0]["WindowWidth"].ToString()).ToString()
                                + "*" + Convert.ToDouble(
                                PrintJobTable.Rows[0]["WindowHeight"].ToString()).ToString(), tFont, e);
                            row++;
                        }
                        if (PrintJobTable.Rows[0]["WindowLeftSpace"].ToString() != "")
                        {
                            PrintRow(Px[row], Py[row],
                                "窗口坐标", bFont, e);
                            PrintRow(Px[row] + 80, Py[row],
                                Convert.ToDouble(
                                PrintJobTable.Rows[0]["WindowLeftSpace"].ToString()).ToString()
                                + "*" + Convert.ToDouble(
                                PrintJobTable.Rows[0]["WindowTopSpace"].ToString()).ToString(), tFont, e);
                            row++;
                        }
                        break;
                    #endregion
                    // For any other product mode no slot is used, so tempRow is 0 and no title or
                    // rule is drawn.
                    default:
                        break;
                }
                // Items fill two per row, rounding up. For example, 3 items give (3+1)/2 = 2 rows
                // and 1 item gives 1.
                tempRow = (row + 1) / 2;
                EndHeight = EndHeight + tempRow;
                // y moves past the used rows. The one-row case below raises this to 40 so the
                // two-line title fits.
                y = SectionTitleY + tempRow * 20;
                switch (tempRow)
                {
                    case 0:
                        break;
                    case 1:
                        PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                        y = SectionTitleY + 2 * 20;
                        x1 = x - 2;
                        y1 = y - 2;
                        PrintLine(x1,
                             y1, x1 + 405 + 30 - 2, y1, pen, e);
                        break;
                    default:
                        PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                        x1 = x - 2;
                        y1 = y - 2;
                        PrintLine(x1,
                             y1, x1 + 405 + 30 - 2, y1, pen, e);
                        break;
                }
                row = 0;
                SectionTitleY = y;
                // Packing uses ten slots: two columns and five rows. That matches the ten optional
                // packing items below, one slot each in the order they appear.
                Px = new List<int>();
                Py = new List<int>();
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Px.Add(x + 25);
                Px.Add(x + 25 + 201 + 4);
                Py.Add(y);
                Py.Add(y);
                Py.Add(y + 20);
                Py.Add(y + 20);
                Py.Add(y + 40);
                Py.Add(y + 40);
                Py.Add(y + 60);
                Py.Add(y + 60);
                Py.Add(y + 80);
                Py.Add(y + 80);
                row = 0;
                #region 装订
                // Each present item takes the next free slot. Text fields are tested for non-empty
                // values, and the flag fields further down for "1".
                if (PrintJobTable.Rows[0]["Box"].ToString() != "")
                {
                    PrintRow(Px[row], Py[row],
                "包装箱", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        PrintJobTable.Rows[0]["Box"].ToString(), tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["BoxSpec"].ToString() != "")
                {
                    PrintRow(Px[row], Py[row],
                "规格", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        PrintJobTable.Rows[0]["BoxSpec"].ToString(), tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["PackNum"].ToString() != "")
                {
                    PrintRow(Px[row], Py[row],
                "包装数量", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        PrintJobTable.Rows[0]["PackNum"].ToString()
                        + PrintJobTable.Rows[0]["PackUnit"].ToString(), tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["BoxNum"].ToString() != "")
                {
                    PrintRow(Px[row], Py[row],
                "装箱数量", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                       PrintJobTable.Rows[0]["BoxNum"].ToString()
                       + PrintJobTable.Rows[0]["BoxUnit"].ToString(), tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["BoxContent"].ToString() != "")
                {
                    PrintRow(Px[row], Py[row],
                "装箱要求", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        PrintJobTable.Rows[0]["BoxContent"].ToString(), tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["Seal"].ToString() == "1")
                {
                    PrintRow(Px[row], Py[row],
                "塑封", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        "√", tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["Pack"].ToString() == "1")
                {
                    PrintRow(Px[row], Py[row],
                "打包", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        "√", tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["Kraft"].ToString() == "1")
                {
                    PrintRow(Px[row], Py[row],
                "牛皮纸包装", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        "√", tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["SmallNumberUp"].ToString() == "1")
                {
                    PrintRow(Px[row], Py[row],
                "小号在上", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        "√", tFont, e);
                    row++;
                }
                if (PrintJobTable.Rows[0]["Glass"].ToString() == "1")
                {
                    PrintRow(Px[row], Py[row],
                "玻璃丝带捆扎", bFont, e);
                    PrintRow(Px[row] + 80, Py[row],
                        "√", tFont, e);
                    row++;
                }
                // Same row count and closing rule as the mode section, with the title "包装".
                tempRow = (row + 1) / 2;
                EndHeight = EndHeight + tempRow;
                y = SectionTitleY + tempRow * 20;
                SectionTitle = "包\r\n装";
                switch (tempRow)
                {
                    case 0:
                        break;
                    case 1:
                        PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                        y = SectionTitleY + 2 * 20;
                        x1 = x - 2;
                        y1 = y - 2;
                        PrintLine(x1,
                             y1, x1 + 405 + 30 - 2, y1, pen, e);
                        break;
                    default:
                        PrintRow(x, SectionTitleY, SectionTitle, bFont, e);
                        x1 = x - 2;
                        y1 = y - 2;
                        PrintLine(x1,
                             y1, x1 + 405 + 30 - 2, y1, pen, e);
                        break;
                }
                row = 0;
                SectionTitleY = y;
                #endregion
                #region 单位
                // The three memo blocks share what is left of 28 rows, split evenly. For example,
                // EndHeight 7 gives (28−7)/3 = 7 rows, so each block is 140 units tall.
                int notePage = (28 - EndHeight) / 3;
                x = PrintX + 30 + 405;
                SectionTitleY = y;
                // The block title is stacked one character per line, five lines tall.
                PrintRow(x, y, "协\r\n议\r\n书\r\n备\r\n注", bFont, e);
                string strA = "";
                string strB = "";
                strA = PrintJobTable.Rows[0]["SalesMemo"].ToString();
                GetStrBytes(strA);
                int l = strA.Length;
                strB = "";
                int index = 0;
                // Wraps the memo into lines of about 50 width units, where GetStrBitLength counts
                // a character above U+00FF as 2. index tracks how many of the original characters
                // have been used up, compared with the starting length l.
                while (index < l)
                {
                    // LowIndex is how many leading characters fit in width 50. For example, 30
                    // Chinese characters give 25, and 80 ASCII letters give 50.
                    int LowIndex = GetStrBitLength(strA, 50);
                    string strT = strA.Substring(0, LowIndex);
                    int mIndex = strT.IndexOf("\r\n");
                    // A line break inside the chunk ends the line there, break included. The rest
                    // of the chunk is measured again on the next pass, so breaks the user typed
                    // are kept.
                    if (mIndex != -1)
                    {
                        strB += strT.Substring(0, mIndex + 2);
                        strA = strA.Substring(mIndex + 2);
                        index += (mIndex + 2);
                    }
                    else
                    {
                        // With no break inside the chunk, the whole chunk becomes one line and a
                        // line break is appended.
                        strB = strB + strT + "\r\n";
                        strA = strA.Substring(LowIndex);
                        index += LowIndex;
                    }
                }
                // The wrapped memo is drawn as one multi-line string starting at the block's top.
                PrintRow(x + 25, y, strB, tFont, e);

                x = PrintX + 30 + 405;
                // The second block starts notePage rows below the first, with a rule above it 431
                // units wide.
                y = SectionTitleY + 20 * notePage;
                PrintLine(x - 2, y - 2, x + 435 - 4, y - 2, pen, e);
                PrintRow(x, y, "生\r\n产\r\n单\r\n备\r\n注", bFont, e);
                strA = PrintJobTable.Rows[0]["JobMemo"].ToString();
                GetStrBytes(strA);
                l = strA.Length;
                strB = "";
                index = 0;
                while (index < l)
                {
                    int LowIndex = GetStrBitLength(strA, 50);
                    string strT = strA.Substring(0, LowIndex);
                    int mIndex = strT.IndexOf("\r\n");
                    if (mIndex != -1)
                    {
                        strB += strT.Substring(0, mIndex + 2);
                        strA = strA.Substring(mIndex + 2);
                        index += (mIndex + 2);
                    }
                    else
                    {
                        strB = strB + strT + "\r\n";
                        strA = strA.Substring(LowIndex);
                        index += LowIndex;
                    }
                }
                PrintRow(x + 25, y, strB, tFont, e);

                x = PrintX + 30 + 405;
                // The third block starts two block heights below the first.
                y = SectionTitleY + 2 * notePage * 20;
                PrintLine(x - 2,
                     y - 2, x + 435 - 4, y - 2, pen, e);
                PrintRow(x, y, "反\r\n馈\r\n情\r\n况", bFont, e);
                strA = PrintJobTable.Rows[0]["JobMemo"].ToString();
                GetStrBytes(strA);
                l = strA.Length;
                strB = "";
                index = 0;
                while (index < l)
                {
                    int LowIndex = GetStrBitLength(strA, 50);
                    string strT = strA.Substring(0, LowIndex);
                    int mIndex = strT.IndexOf("\r\n");
                    if (mIndex != -1)
                    {
                        strB += strT.Substring(0, mIndex + 2);
                        strA = strA.Substring(mIndex + 2);
                        index += (mIndex + 2);
                    }
                    else
                    {
                        strB = strB + strT + "\r\n";
                        strA = strA.Substring(LowIndex);
                        index += LowIndex;
                    }
                }
                #endregion
                #endregion
                #region 生产指定

                #region 生产资料图处理区
                // ============================================================================//
                // 生产资料区 x=PrintX y=PrintY+140
                // ============================================================================//
                #region 黑标、印张摆布位置
                x = PrintX;
                // The sketch region begins at PrintY+140, just below rows 5 and 6. The sketch
                // itself is placed 30 units further in and down.
                y = PrintY + 140;
                // Envelopes get the two-outline envelope sketch. Every other mode gets the
                // imposed-sheet sketch.
                if (PrintJobTable.Rows[0]["ProdMode"].ToString() == "信封")
                {
                    // 信封型号
                    string EnvelopeMode = PrintJobTable.Rows[0]["EnvelopeMode"].ToString();

                    // 信封型号尺寸
                    string EnvelopeSpec = PrintJobTable.Rows[0]["EnvelopeSpec"].ToString();

                    // 信封尺寸
                    int EnvelopeWidth = 0;
                    // Envelope sizes and window values are cut to whole numbers, e.g. 220.8
                    // becomes 220. Empty fields stay 0.
                    if (PrintJobTable.Rows[0]["EnvelopeWidth"].ToString() != "")
                        EnvelopeWidth = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["EnvelopeWidth"].ToString());
                    int EnvelopeHeight = 0;
                    if (PrintJobTable.Rows[0]["EnvelopeHeight"].ToString() != "")
                        EnvelopeHeight = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["EnvelopeHeight"].ToString());

                    // 窗口X坐标
                    int WindowLeftSpace = 0;
                    if (PrintJobTable.Rows[0]["WindowLeftSpace"].ToString() != "")
                        WindowLeftSpace = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["WindowLeftSpace"].ToString());

                    // 窗口Y坐标
                    int WindowTopSpace = 0;
                    if (PrintJobTable.Rows[0]["WindowTopSpace"].ToString() != "")
                        WindowTopSpace = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["WindowTopSpace"].ToString());

                    // 窗口宽
                    int WindowWidth = 0;
                    if (PrintJobTable.Rows[0]["WindowWidth"].ToString() != "")
                        WindowWidth = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["WindowWidth"].ToString());

                    // 窗口高
                    int WindowHeight = 0;
                    if (PrintJobTable.Rows[0]["WindowHeight"].ToString() != "")
                        WindowHeight = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["WindowHeight"].ToString());

                    // The envelope sketch gets a plot box 480 high and 390 wide, with its origin
                    // at PrintX+30, PrintY+170.
                    DrawGraphics(PrintX + 30, y + 30,
                        EnvelopeMode, EnvelopeHeight,
                        EnvelopeWidth, EnvelopeSpec,
                        WindowLeftSpace, WindowTopSpace,
                        WindowHeight, WindowWidth,
                        480, 390, e.Graphics);

                }
                else
                {
                    // 上下拼(P)
                    int Updown = 0;
                    int LeftRight = 0;
                    // 上下拼
                    if (PrintJobTable.Rows[0]["UpDownPlate"].ToString() != "")
                        Updown = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["UpDownPlate"].ToString());
                    // An empty or zero up-down count is treated as 1, so the sheet is drawn as one
                    // piece with no divider lines. The left-right count below is handled the same
                    // way.
                    if (Updown == 0)
                        Updown = 1;
                    // 左右拼
                    if (PrintJobTable.Rows[0]["LeftRightPlate"].ToString() != "")
                        LeftRight = (int)Convert.ToDouble(
                            PrintJobTable.Rows[0]["LeftRightPlate"].ToString());
                    if (LeftRight == 0)
                        LeftRight = 1;
                    // 拼版高(P)
                    double PlateHeight = 0;
                    if (PrintJobTable.Rows[0]["PlateHeight"].ToString() != "")
                        PlateHeight = Convert.ToDouble(
                            PrintJobTable.Rows[0]["PlateHeight"].ToString());
                    // 拼版宽(P)
                    double PlateWidth = 0;
                    if (PrintJobTable.Rows[0]["PlateWidth"].ToString() != "")
                        PlateWidth = Convert.ToDouble(
                            PrintJobTable.Rows[0]["PlateWidth"].ToString());
                    // 滚筒尺寸
                    double RollSpec = 0;
                    // The roll size is stored in inches and converted to millimetres for the
                    // drawing, e.g. 11 in × 25.4 = 279.4 mm.
                    if (PrintJobTable.Rows[0]["RollSpec"].ToString() != "")
                        RollSpec = Convert.ToDouble(
                            PrintJobTable.Rows[0]["RollSpec"].ToString()) * 25.4;
                    // 纸张宽度
                    double PaperWidth = 0;
                    if (PrintJobTable.Rows[0]["PaperWidth"].ToString() != "")
                        PaperWidth = Convert.ToDouble(
                            PrintJobTable.Rows[0]["PaperWidth"].ToString());


                    // The roll length in millimetres becomes the sketch's sheet height and the
                    // paper width its width. The plot box is 450 high and 350 wide.
                    DrawGraphics(PrintX + 30, y + 30,
                        Updown, LeftRight,
                        PlateHeight, PlateWidth,
                        RollSpec, PaperWidth,
                        450, 350,
                        e.Graphics);
                }
                #endregion
                x = PrintX;
                // The production mode and process flow rows sit at PrintY+620, below the sketch
                // area.
                y = PrintY + 620;
                // ====================================================
                // 生产方式 工艺流程
                // ====================================================
                PrintRow(x, y, "生产方式", bFont, e);
                PrintRow(x + 75, y, PrintJobTable.Rows[0]["MakeMode"].ToString(), tFont, e);
                x = PrintX;
                y = y + 20;

                PrintRow(x, y, "工艺流程", bFont, e);
                // The process is printed as print mode, a dash, and the next step.
                PrintRow(x + 75, y, PrintJobTable.Rows[0]["PrintMode"].ToString() + "-"
                   + PrintJobTable.Rows[0]["NextCraft"].ToString(), tFont, e);
                #region 绘制印张
                // The large frame runs from PrintY+98 to PrintY+656 across the full width. It
                // encloses rows 5 and 6, the sketch, the right-hand sections and the memos.
                x1 = PrintX - 2;
                y1 = PrintY + 98;
                w = 868;
                h = 560;
                DrawRoundRectangle(e.Graphics, pen, new Rectangle(x1, y1, w, h - 2), 4);
                #endregion
                // ====================================================
                // 联次、克重、纸张 一行为20
                // ====================================================
                x1 = PrintX - 2;
                y = PrintY + 120;
                // Horizontal rules at PrintY+118 and PrintY+138 separate rows 5 and 6, and row 6
                // from the sketch. They cover only the left half.
                PrintLine(x1, y - 2, PrintX + 435 - 2, y - 2, pen, e);
                x = PrintX - 2;
                y = PrintY + 140;
                PrintLine(x1, y - 2, PrintX + 435 - 2, y - 2, pen, e);
                x= PrintX - 2;
                y = PrintY + 620;
                // Rules at PrintY+618 and PrintY+638 frame the production mode row in the left
                // half.
                PrintLine(x, y-2, x + 435, y - 2, pen, e);
                x = PrintX - 2;
                y = PrintY + 640;
                PrintLine(x, y - 2, x + 435, y - 2, pen, e);
                // Verticals at 117 and 325 split rows 5 and 6 into the code, size and paper
                // columns.
                x = PrintX + 119 - 2;
                y = PrintY + 100-2;
                PrintLine(x, y, x, y + 40-2, pen, e);
                x = PrintX + 327 - 2;
                y = PrintY + 100-2;
                PrintLine(x, y, x, y + 40-2, pen, e);
                // Full-height dividers at 433 and 453 bound the 20-unit strip that holds the right
                // column's vertical section titles.
                x = PrintX + 435 - 2;
                y = PrintY +100-2;
                PrintLine(x, y, x, y + 560-2, pen, e);

                x = PrintX + 435 + 20;
                y = PrintY + 100-2;
                PrintLine(x, y, x, y + 560-2, pen, e);

                x = PrintX;
                // The paper grid starts at PrintY+660. Row labels are at the left, and each part
                // gets a column from x = PrintX+170.
                y = PrintY + 660;
                PrintRow(x, y, "联次", bFont, e);
                PrintRow(x, y + 20,"克重", bFont, e);
                PrintRow(x, y + 40,"用纸", bFont, e);
                PrintRow(x, y + 60,"印数", bFont, e);
                PrintRow(x, y + 80,"正面参考墨色", bFont, e);
                // The back ink label starts at +220 because front inks fill seven rows, from +80
                // to +200.
                PrintRow(x, y + 220,"反面参考墨色", bFont, e);
                x = PrintX + 170;
                // One column per part row, each 100 wide. For example, parts 0, 1 and 2 land at
                // PrintX+170, 270 and 370.
                for (int j = 0; j < PrintPageTable.Rows.Count; j++)
                {
                    // PageIndex is stored from 0, so it is shown one higher: index 0 prints as
                    // "1".
                    int PrintIndex = Convert.ToInt32(PrintPageTable.Rows[j]["PageIndex"].ToString());
                    PrintIndex++;
                    PrintRow(x, y, PrintIndex.ToString(), tFont, e);
                    // Going through double drops trailing zeros, so "70.00" prints as "70g/㎡". The
                    // column must hold a number.
                    PrintRow(x, y + 20, Convert.ToDouble(
                        PrintPageTable.Rows[j]["PaperWeight"].ToString()).ToString() + "g/㎡",
                        tFont, e);
                    PrintRow(x, y + 40, PrintPageTable.Rows[j]["PaperName"].ToString(), tFont, e);
                    // The print run comes from the order, so every part column shows the same
                    // count.
                    PrintRow(x, y + 60, PrintJobTable.Rows[0]["PieceNum"].ToString(), tFont, e);
                    PrintRow(x, y + 80, PrintPageTable.Rows[j]["InkColor1"].ToString(), tFont, e);
                    PrintRow(x, y + 100, PrintPageTable.Rows[j]["InkColor2"].ToString(), tFont, e);
                    PrintRow(x, y + 120, PrintPageTable.Rows[j]["InkColor3"].ToString(), tFont, e);
                    PrintRow(x, y + 140, PrintPageTable.Rows[j]["InkColor4"].ToString(), tFont, e);
                    PrintRow(x, y + 160, PrintPageTable.Rows[j]["InkColor5"].ToString(), tFont, e);
                    PrintRow(x, y + 180, PrintPageTable.Rows[j]["InkColor6"].ToString(), tFont, e);
                    PrintRow(x, y + 200, PrintPageTable.Rows[j]["InkColor7"].ToString(), tFont, e);

                    PrintRow(x, y + 220, PrintPageTable.Rows[j]["BackInkColor1"].ToString(), tFont, e);
                    PrintRow(x, y + 240, PrintPageTable.Rows[j]["BackInkColor2"].ToString(), tFont, e);
                    PrintRow(x, y + 260, PrintPageTable.Rows[j]["BackInkColor3"].ToString(), tFont, e);
                    PrintRow(x, y + 280, PrintPageTable.Rows[j]["BackInkColor4"].ToString(), tFont, e);
                    x = x + 100;   
                }
                x = PrintX - 2;
                y = PrintY + 660;
                w = 870;
                h = 300;
                // The grid frame is 868 wide and 298 tall, matching the 15 rows of 20 units from
                // the labels down to the back inks.
                DrawRoundRectangle(e.Graphics, pen, new Rectangle(x, y - 2, w - 2, h - 2), 4);
                // 用纸框
                x = PrintX + 170;
                y = PrintY + 660  ;
                // Seven verticals at PrintX+168, 268 and so on up to 768 separate the label column
                // and the part columns.
                for (int j = 0; j < 7; j++)
                {
                    PrintLine(x - 2, y - 2, x - 2, y + 300 - 4, pen, e);
                    x = x + 100;
                }
                x = PrintX;
                y = PrintY + 660;
                // Fourteen rules, one every 20 units from PrintY+678 to PrintY+938, separate the
                // grid's fifteen rows.
                for (int j = 0; j < 14; j++)
                {
                    y = y + 20;
                    PrintLine(x - 2, y - 2, x + 870 - 4, y - 2, pen, e);
                }

                // ====================================================
                // 纸张损耗率
                // ====================================================
                x = PrintX;
                // The loss-rate table starts under the grid with an iFont caption.
                y = PrintY + 960;
                PrintRow(x, y, "原纸损耗率计算", iFont, e);
                x = PrintX;
                y = y + 20;
                // 线条
                PrintLine(x - 2, y - 2, x + 870 - 4, y - 2, pen, e);
                // y1 keeps the header row's top, and h adds up the table height so the column
                // dividers can span it afterwards.
                y1 = y;
                h = 0;
                PrintRow(x, y, "联次", bFont, e);
                PrintRow(x + 40, y, "成品数量", bFont, e);
                PrintRow(x + 120, y, "后道损耗", bFont, e);
                PrintRow(x + 210, y, "印刷半成品", bFont, e);
                PrintRow(x + 300, y, "印刷用纸量", bFont, e);
                PrintRow(x + 380, y, "半成品用纸", bFont, e);
                PrintRow(x + 470, y, "印刷出品率", bFont, e);
                PrintRow(x + 550, y, "成品用纸量", bFont, e);
                PrintRow(x + 630, y, "成品出品率", bFont, e);

                x = PrintX;
                y = y + 20;
                h = h + 20;
                PrintLine(x - 2, y - 2, x + 870 - 4, y - 2, pen, e);
                // 初始化
                double RunPrintNum = 0;
                double PlanUse = 0;
                double SemiUse = 0;
                double SemiOutputRate = 0;
                double ProdUse = 0;
                double OutputRate = 0;
                // -------------------------
                int Num = Convert.ToInt32(PrintJobTable.Rows[0]["Num"].ToString());
                int OverNum = 0;
                if (PrintJobTable.Rows[0]["OverNum"].ToString() != "")
                    OverNum = Convert.ToInt32(PrintJobTable.Rows[0]["OverNum"].ToString());
                if (PrintJobTable.Rows[0]["PrintNum"].ToString() != "")
                    RunPrintNum = Convert.ToDouble(PrintJobTable.Rows[0]["PrintNum"].ToString());

                // One row per part. Quantity, overrun and print count repeat from the order, while
                // the usage and rate columns come from each part row.
                for (int j = 0; j < PrintPageTable.Rows.Count; j++)
                {
                    // Each part starts from zero, so an empty column does not show the previous
                    // part's value.
                    PlanUse = SemiUse = SemiOutputRate = ProdUse = OutputRate = 0;
                    if (PrintPageTable.Rows[j]["PlanUse"].ToString() != "")
                        PlanUse = Convert.ToDouble(PrintPageTable.Rows[j]["PlanUse"].ToString());
                    if (PrintPageTable.Rows[j]["SemiUse"].ToString() != "")
                        SemiUse = Convert.ToDouble(PrintPageTable.Rows[j]["SemiUse"].ToString());
                    // Rates are stored as fractions and shown as percentages, e.g. 0.925 prints as
                    // "92.5%".
                    if (PrintPageTable.Rows[j]["SemiOutputRate"].ToString() != "")
                        SemiOutputRate = Convert.ToDouble(
                            PrintPageTable.Rows[j]["SemiOutputRate"].ToString()) * 100;
                    if (PrintPageTable.Rows[j]["ProdUse"].ToString() != "")
                        ProdUse = Convert.ToDouble(PrintPageTable.Rows[j]["ProdUse"].ToString());
                    if (PrintPageTable.Rows[j]["OutputRate"].ToString() != "")
                        OutputRate = Convert.ToDouble(
                        PrintPageTable.Rows[j]["OutputRate"].ToString()) * 100;
                    int PrintIndex = Convert.ToInt32(PrintPageTable.Rows[j]["PageIndex"].ToString());
                    PrintIndex++;
                    // ----------------------------
                    // 信息输出
                    // ----------------------------
                    PrintRow(x, y, PrintIndex.ToString(), tFont, e);
                    PrintRow(x + 40, y, Num.ToString() + PrintJobTable.Rows[0]["Unit"].ToString(), tFont, e);
                    PrintRow(x + 120, y, OverNum.ToString() + PrintJobTable.Rows[0]["Unit"].ToString(), tFont, e);
                    PrintRow(x + 210, y, RunPrintNum.ToString() + PrintJobTable.Rows[0]["Unit"].ToString(), tFont, e);
                    PrintRow(x + 300, y, PlanUse.ToString() + "kg", tFont, e);
                    PrintRow(x + 380, y, SemiUse.ToString() + "kg", tFont, e);
                    PrintRow(x + 470, y, SemiOutputRate.ToString() + "%", tFont, e);
                    PrintRow(x + 550, y, ProdUse.ToString() + "kg", tFont, e);
                    PrintRow(x + 630, y, OutputRate.ToString() + "%", tFont, e);
                    // ----------------------------
                    y = y + 20;
                    h = h + 20;
                    // ---------------------------
                    // 每行结束后画一条线
                    // --------------------------
                    PrintLine(x - 2, y - 2, x + 870 - 4, y - 2, pen, e);
                }
                // The column dividers run from the header's top down to the last row. The divider
                // at PrintX+120 is drawn twice with the same coordinates.
                x = PrintX + 40;
                y = y1;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 120;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 210;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 120;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 300;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 380;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 470;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 550;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                x = PrintX + 630;
                PrintLine(x - 2, y - 2, x - 2, y + h - 4, pen, e);
                // ====================================================
                // 计件制计算
                // ====================================================
                x = PrintX;
                // The piece-rate line sits directly below the last loss row.
                y = y1 + h;
                PrintRow(x, y, "计件制计算", iFont, e);
                // Joins the stored output and assistance amounts under two fixed group names into
                // a single line of text.
                PrintRow(x + 120, y, "宫腰：产量金额 " +
                    PrintJobTable.Rows[0]["KOutput"].ToString()
                    + "辅助金额 " + PrintJobTable.Rows[0]["KAssistant"].ToString()
                    + " 太阳：产量金额 " + PrintJobTable.Rows[0]["SOutput"].ToString()
                    + "辅助金额 " + PrintJobTable.Rows[0]["SAssistant"].ToString()
                    , tFont, e);

                x1 = PrintX - 2;
                y1 = PrintY + 960;
                w = 870;
                // The frame height covers everything from the loss caption down to the piece-rate
                // line. For example, with two parts it is 80 + 20 = 100.
                h = y-(PrintY + 960) + 20;
                DrawRoundRectangle(e.Graphics, pen, new Rectangle(x1, y1 - 2, w - 2, h - 2), 4);
                #endregion
                #endregion
                // Releases the render's fonts and pen once the whole page has been drawn.
                tFont.Dispose(); bFont.Dispose(); mFont.Dispose(); hFont.Dispose(); iFont.Dispose(); pen.Dispose();
            }
            catch (Exception err)
            {
                // 出现异常
                MessageBox.Show("打印错误！\n" + err.ToString(),
                    "提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The layout always fits on one page, so the document ends after it, even after an
                // error or an empty order.
                e.HasMorePages = false;
            }
        }
        #region 绘制印张
        /// <summary>
        /// 画出三角尺寸图示
        /// </summary>
        /// <param name="OriginX">原点坐标——X</param>
        /// <param name="OriginY">原点坐标——Y</param>
        /// <param name="Updown">上下拼</param>
        /// <param name="LeftRight">左右拼</param>
        /// <param name="PlateHeight">拼版尺寸（高）</param>
        /// <param name="PlateWidth">拼版尺寸（宽）</param>
        /// <param name="PaperHeight">机器尺寸（高）</param>
        /// <param name="PaperWidth">机器尺寸（宽）</param>
        /// <param name="PlotHeight">最大打印高度</param>
        /// <param name="PlotWidth">最大打印宽度</param>
        /// <param name="g">画布对象</param>
        private void DrawGraphics(int OriginX, int OriginY, int Updown, int LeftRight,
            double PlateHeight, double PlateWidth, double PaperHeight, double PaperWidth,
            int PlotHeight, int PlotWidth, Graphics g)
        {
            // 输出变量
            int nHeight = PlotHeight;
            // Both dimensions start as the full plot box, and one of them is shrunk below so the
            // sheet keeps its aspect ratio.
            int nWidth = PlotWidth;
            // 接收比例
            double nRatio = 0.0;
            // 判断宽高比
            double Ratio_W = ((double)PlotWidth) / PaperWidth;
            // The smaller of the two scales makes the sheet fit the box. For example, width 241 in
            // a 350 box gives 1.452, and height 279.4 in a 450 box gives 1.611. 1.452 is used, and
            // the height becomes (int)(1.452 × 279.4) = 405.
            double Ratio_H = ((double)PlotHeight) / PaperHeight;
            // 坐标变量
            int nX = 0;         // X坐标
            int nY = 0;         // Y坐标
            int nWidth1 = 0;    // 工作区长度
            int nHeight1 = 0;   // 工作区高度
            // 标注坐标
            int nX1 = 0;
            int nY1 = 0;
            int nX2 = 0;
            int nY2 = 0;
            // 计算打印高度与宽度
            if (Ratio_W > Ratio_H)
            {
                // When the height scale is the smaller one, the height fills the box and the width
                // shrinks. The else branch is the reverse case.
                nWidth = (int)(Ratio_H * PaperWidth);
                nRatio = Ratio_H;
            }
            else
            {
                nHeight = (int)(Ratio_W * PaperHeight);
                nRatio = Ratio_W;
            }
            // 画出纸张实际尺寸
            cPublic.PrintLine(OriginX, OriginY, OriginX + nWidth, OriginY,
                SolidPen, g);
            // The sheet outline is drawn as four separate lines from the origin.
            cPublic.PrintLine(OriginX, OriginY, OriginX, OriginY + nHeight,
                SolidPen, g);
            cPublic.PrintLine(OriginX + nWidth, OriginY, OriginX + nWidth, OriginY + nHeight,
                SolidPen, g);
            cPublic.PrintLine(OriginX, OriginY + nHeight, OriginX + nWidth, OriginY + nHeight,
                SolidPen, g);
            // 标注纸张宽高
            #region 标注纸张宽高
            // ---------------------------------------
            // 纸张宽度
            // ---------------------------------------
            nX1 = OriginX;
            // The width dimension runs 10 units above the outline. The height dimension runs 10
            // units to the left and shows one decimal, e.g. "279.4".
            nY1 = OriginY - 10;
            nX2 = nX1 + nWidth;
            nY2 = nY1;
            DrawSignet(nX1, nY1, nX2, nY2, PaperWidth.ToString(), "H", tFont.Height, g);
            // ---------------------------------------
            // 纸张高度 
            // ---------------------------------------
            nX1 = OriginX - 10;
            nY1 = OriginY;
            nX2 = nX1;
            nY2 = nY1 + nHeight;
            DrawSignet(nX1, nY1, nX2, nY2, PaperHeight.ToString("0.0"), "V", tFont.Height, g);
            #endregion
            // 画出拼版尺寸
            nHeight1 = (int)(PlateHeight * nRatio);
            nWidth1 = (int)(PlateWidth * nRatio);
            nX = (int)(OriginX + (PaperWidth - PlateWidth) * nRatio / 2);
            nY = (int)(OriginY + (PaperHeight - PlateHeight) * nRatio / 2);
            cPublic.PrintRectangle(nX, nY, nWidth1, nHeight1, LightGrayPen,
                Color.LightGray, g);
            // =========================================
            // 画上下拼边线
            // =========================================
            nX1 = OriginX;
            nX2 = OriginX + nWidth;
            // The loop skips i = 0, so Updown pieces get Updown−1 dividers. Integer division sets
            // the spacing: height 405 with 3 pieces gives dividers at 135 and 270. Each divider
            // extends 5 units past both sides.
            for (int i = 0; i < Updown; i++)
            {
                if (i != 0)
                {
                    nY = OriginY + nHeight / Updown * i;
                    nY1 = nY;
                    cPublic.PrintLine(nX1 - 5, nY, nX2 + 5, nY1, SolidPen, g);
                }
            }
            // ==========================================
            // 轧线
            // ==========================================
            nX1 = OriginX;
            nX2 = OriginX + nWidth;
            #region 轧线
            int Num = 0;
            // JamPart must be empty or an integer. An empty value gives 0, and then no jam lines
            // are drawn.
            if (PrintJobTable.Rows[0]["JamPart"].ToString() != "")
                Num = Convert.ToInt32(PrintJobTable.Rows[0]["JamPart"].ToString());
            // Draws Num−1 dashed jam lines evenly down the height, e.g. JamPart 3 puts lines at
            // one third and two thirds, each labelled on the right.
            for (int i = 1; i < Num; i++)
            {
                nY = OriginY + nHeight / Num * i;
                nY1 = nY;
                cPublic.PrintLine(nX1, nY, nX2, nY1, DashPen, g);
                cPublic.PrintText(nX2 + 5, nY1 - 5, "轧线", tFont, TextBrush, g);
            }
            // The extra jam line is drawn only when the flag is "1" and its length, left and top
            // are all filled.
            if (PrintJobTable.Rows[0]["JamSpecial"].ToString() == "1"
                && PrintJobTable.Rows[0]["JamSpecialLength"].ToString() != ""
                && PrintJobTable.Rows[0]["JamSpecialLeft"].ToString() != ""
                && PrintJobTable.Rows[0]["JamSpecialTop"].ToString() != "")
            {
                // Length and position are in sheet units, scaled by the same ratio and measured
                // from the sheet's top-left corner.
                int Length = (int)(Convert.ToDouble(
                    PrintJobTable.Rows[0]["JamSpecialLength"].ToString()) * nRatio);
                int Left = (int)(Convert.ToDouble(
                    PrintJobTable.Rows[0]["JamSpecialLeft"].ToString()) * nRatio);
                int Top = (int)(Convert.ToDouble(
                    PrintJobTable.Rows[0]["JamSpecialTop"].ToString()) * nRatio);
                nX1 = OriginX + Left;
                nY1 = OriginY + Top;
                nX2 = nX1 + Length;
                nY2 = nY1;
                cPublic.PrintLine(nX1, nY1, nX2, nY2, DashPen, g);
                cPublic.PrintText(nX2 + 5, nY2 - 5, "轧线", tFont, TextBrush, g);
                // The label below the line shows the length and its unscaled position, e.g.
                // "长100(20,30)".
                cPublic.PrintText(nX1, (nY1 + 5), "长" +
                    PrintJobTable.Rows[0]["JamSpecialLength"].ToString() + "(" +
                    PrintJobTable.Rows[0]["JamSpecialLeft"].ToString() + "," +
                    PrintJobTable.Rows[0]["JamSpecialTop"].ToString() + ")", tFont, TextBrush, g);
            }

            #endregion
            // ============================================
            // 左右拼边线
            // ============================================
            nY1 = OriginY;
            nY2 = OriginY + nHeight;
            // As with the up-down dividers, LeftRight pieces get LeftRight−1 verticals, each
            // extending 5 units above and below.
            for (int i = 0; i < LeftRight; i++)
            {
                if (i != 0)
                {
                    nX = OriginX + nWidth / LeftRight * i;
                    nX2 = nX;
                    cPublic.PrintLine(nX, nY1 - 5, nX2, nY2 + 5, SolidPen, g);
                }
            }
            // ==============================================
            // 滚筒标注
            // ==============================================
            #region 滚筒标注
            int RollCount = PrintRollTable.Rows.Count;
            double LeftSpace = 0;
            nY1 = OriginY;
            nY2 = OriginY + nHeight;
            for (int i = 0; i < RollCount; i++)
            {
                // Each roll row's LeftSpace must hold a number. It is measured from the sheet's
                // left edge and scaled, and the line spans the full height.
                LeftSpace = Convert.ToDouble(PrintRollTable.Rows[i]["LeftSpace"].ToString());
                nX = (int)(OriginX + LeftSpace * nRatio);
                nX2 = nX;
                cPublic.PrintLine(nX, nY1, nX2, nY2, DashPen, g);
                cPublic.PrintText(nX2 - 10, nY2 + 10, " 滚线", tFont, TextBrush, g);
            }
            #endregion
            // ================================================
            // 刀模
            // ================================================
            #region 刀模
            int Temp = (int)(nHeight / (12.5 * nRatio) + 1);
            // The hole radius is 2 sheet units scaled and truncated, e.g. (int)(2 × 1.452) = 2.
            int RR = (int)(2 * nRatio);
            // Only the values "2" and "4" draw holes. Any other value, including empty, leaves the
            // sketch without them.
            switch (PrintJobTable.Rows[0]["QuireNum"].ToString())
            {
                case "2":
                    #region  两排
                    // The two outer hole columns sit 6 units in from each side edge, and the first
                    // hole is 4.25 units down.
                    nX1 = (int)(OriginX + 6 * nRatio);
                    nY1 = (int)(OriginY + 4.25 * nRatio);
                    nX2 = (int)(OriginX + nWidth - 6 * nRatio);
                    nY2 = nY1;
                    for (int i = 0; i < Temp; i++)
                    {
                        cPublic.PrintCircle(nX1, (int)(nY1 + 12.5 * nRatio * i), RR,
                        SolidPen, g);
                        cPublic.PrintCircle(nX2, (int)(nY2 + 12.5 * nRatio * i), RR,
                            SolidPen, g);
                    }
                    #endregion
                    break;
                case "4":
                    #region 四排
                    nX1 = (int)(OriginX + 6 * nRatio);
                    nY1 = (int)(OriginY + 4.25 * nRatio);
                    nX2 = (int)(OriginX + nWidth - 6 * nRatio);
                    nY2 = nY1;

                    // For four rows, two more hole columns sit 6 units either side of the sheet's
                    // centre line.
                    double nX21 = OriginX + nWidth / 2 - 6 * nRatio;
                    double nY21 = nY1;
                    double nX22 = OriginX + nWidth / 2 + 6 * nRatio;
                    double nY22 = nY1;


                    for (int i = 0; i < Temp; i++)
                    {
                        cPublic.PrintCircle(nX1, (int)(nY1 + 12.5 * nRatio * i),
                            RR, SolidPen, g);
                        cPublic.PrintCircle((int)nX21, (int)nY21 + (int)(12.5 * nRatio * i),
                            RR, SolidPen, g);
                        cPublic.PrintCircle((int)nX22, (int)nY22 + (int)(12.5 * nRatio * i),
                            RR, SolidPen, g);
                        cPublic.PrintCircle(nX2, (int)(nY2 + 12.5 * nRatio * i),
                            RR, SolidPen, g);
                    }

                    #endregion
                    break;
            }
            // A black mark is drawn when the flag is "1". It is 10 by 4 sheet units, placed one
            // third of the way down.
            if (PrintJobTable.Rows[0]["HasBlackMark"].ToString() == "1")
            {
                double BlackWidth = 0.0;
                double BlackHeight = 0.0;
                // The position text chooses left, right, both sides or centre. Any other text
                // draws no mark.
                switch (PrintJobTable.Rows[0]["BlackMarkPosition"].ToString())
                {
                    case "左边":
                        nX = OriginX;
                        nY = OriginY + nHeight / 3;
                        BlackWidth = 10 * nRatio;
                        BlackHeight = 4 * nRatio;
                        cPublic.PrintRectangle(nX, nY, (int)BlackWidth,
                            (int)BlackHeight, SolidPen, Color.Black, g);
                        break;
                    case "右边":
                        nX = (int)(OriginX + nWidth - 10 * nRatio);
                        nY = OriginY + nHeight / 3;
                        BlackWidth = 10 * nRatio;
                        BlackHeight = 4 * nRatio;
                        cPublic.PrintRectangle(nX, nY, (int)BlackWidth,
                            (int)BlackHeight, SolidPen, Color.Black, g);
                        break;
                    case "左右两边":
                        nX = OriginX;
                        nY = OriginY + nHeight / 3;
                        BlackWidth = 10 * nRatio;
                        BlackHeight = 4 * nRatio;
                        cPublic.PrintRectangle(nX, nY, (int)BlackWidth,
                            (int)BlackHeight, SolidPen, Color.Black, g);
                        nX = (int)(OriginX + nWidth - 10 * nRatio);
                        nY = OriginY + nHeight / 3;
                        BlackWidth = 10 * nRatio;
                        BlackHeight = 4 * nRatio;
                        cPublic.PrintRectangle(nX, nY, (int)BlackWidth,
                            (int)BlackHeight, SolidPen, Color.Black, g);
                        break;
                    case "中间":
                        nX = (int)(OriginX + nWidth / 2 - 5 * nRatio);
                        nY = OriginY + nHeight / 3;
                        BlackWidth = 10 * nRatio;
                        BlackHeight = 4 * nRatio;
                        cPublic.PrintRectangle(nX, nY, (int)BlackWidth,
                            (int)BlackHeight, SolidPen, Color.Black, g);
                        break;
                }
                // The back-side black mark note is drawn to the right of the sheet at the mark's
                // height, using the last nY set above.
                if (PrintJobTable.Rows[0]["BlackMarkCon"].ToString() == "1")
                {
                    cPublic.PrintText(OriginX + nWidth + 5, nY, "反面黑标",
                        tFont, TextBrush, g);
                }
            }
            #endregion
        }
        /// <summary>
        /// 画出信封尺寸图示
        /// </summary>
        /// <param name="OriginX">原点坐标——X</param>
        /// <param name="OriginY">原点坐标——Y</param>
        /// <param name="EnvelopeMode">信封样式</param>
        /// <param name="EnvelopeHeight">信封高度</param>
        /// <param name="EnvelopeWidth">信封的宽度</param>
        /// <param name="EnvelopeSpec">信封型号</param>
        /// <param name="WindowLeftSpace">窗口离左边距离</param>
        /// <param name="WindowTopSpace">窗口离顶边距离</param>
        /// <param name="WindowHeight">窗口高度</param>
        /// <param name="WindowWidth">窗口宽度</param>
        /// <param name="PlotHeight">最大打印高度</param>
        /// <param name="PlotWidth">最大打印宽度</param>
        /// <param name="g">画布对象</param>
        private void DrawGraphics(int OriginX, int OriginY, string EnvelopeMode,
            double EnvelopeHeight, double EnvelopeWidth, string EnvelopeSpec,
            double WindowLeftSpace, double WindowTopSpace, double WindowHeight,
            double WindowWidth, int PlotHeight, int PlotWidth, Graphics g)
        {
            // 接收比例
            double nRatio = 0.0;
            // 判断宽高比
            double Ratio_W = ((double)PlotWidth) / EnvelopeWidth;
            // The height scale divides by twice the envelope height plus 20, because a front and a
            // back outline are stacked with a 20-unit gap between them.
            double Ratio_H = ((double)PlotHeight) / (2 * EnvelopeHeight + 20);
            // 坐标变量
            int nX = 0;         // X坐标
            int nY = 0;         // Y坐标
            // 标注坐标
            int nX1 = 0;
            int nY1 = 0;
            // 计算打印高度与宽度
            if (Ratio_W > Ratio_H)
            {
                // The smaller scale wins, so both outlines and the gap fit in the box. For
                // example, 220 by 110 in 390 by 480 gives 1.773 from the width against 2.0 from
                // the height.
                nRatio = Ratio_H;
            }
            else
            {
                nRatio = Ratio_W;
            }
            // 按比例换算后的信封宽高
            int nWidth = (int)(EnvelopeWidth * nRatio);
            // With scale 1.773, a 220 by 110 envelope is drawn about 390 wide and 195 tall.
            int nHeight = (int)(EnvelopeHeight * nRatio);
            // The model and spec are written as a caption 20 units above the front outline.
            cPublic.PrintText(OriginX, OriginY - 20, EnvelopeMode + " " + EnvelopeSpec,
              tFont, TextBrush, g);
            // 标注信封宽高
            DrawSignet(OriginX, OriginY - 5, OriginX + nWidth, OriginY - 5,
                EnvelopeWidth.ToString(), "H", tFont.Height, g);
            DrawSignet(OriginX - 5, OriginY, OriginX - 5, OriginY + nHeight,
                EnvelopeHeight.ToString(), "V", tFont.Height, g);
            // Draws the front outline, with its dimensions already marked 5 units above and to the
            // left.
            cPublic.PrintRectangle(OriginX, OriginY, nWidth, nHeight, SolidPen, g);
            // 标注窗口边距
            if (WindowLeftSpace != 0 && WindowTopSpace != 0 &&
                WindowWidth != 0 && WindowHeight != 0)
            {
                // The window and its four dimensions are drawn only when left, top, width and
                // height are all non-zero.
                nX = (int)(OriginX + (WindowLeftSpace * nRatio));
                nY = (int)(OriginY + (WindowTopSpace * nRatio));
                cPublic.PrintRectangle(nX, nY, (int)(WindowWidth * nRatio),
                            (int)(WindowHeight * nRatio), SolidPen, g);
                nX = (int)(OriginX + (WindowLeftSpace * nRatio)) + 10;
                nY = OriginY;
                nX1 = nX;
                nY1 = (int)(OriginY + (WindowTopSpace * nRatio));
                // The top-offset dimension runs from the envelope's top edge down to the window,
                // 10 units right of the window's left edge, with a ±1.5 tolerance appended.
                DrawSignet(nX, nY, nX1, nY1, WindowTopSpace.ToString() + "±1.5",
                    "V", tFont.Height, g);
                nX = OriginX;
                nY = (int)(OriginY + (WindowTopSpace * nRatio)) + 10;
                nX1 = (int)(OriginX + (WindowLeftSpace * nRatio));
                nY1 = nY;
                // The left-offset dimension runs from the envelope's left edge to the window, 10
                // units below the window's top, with ±2 appended.
                DrawSignet(nX, nY, nX1, nY1, WindowLeftSpace.ToString() + "±2",
                    "H", tFont.Height, g);
                nX = (int)(OriginX + (WindowLeftSpace * nRatio));
                nY = (int)(OriginY + ((WindowTopSpace + WindowHeight) * nRatio)) + 10;
                nX1 = (int)(OriginX + ((WindowLeftSpace + WindowWidth) * nRatio));
                nY1 = nY;
                DrawSignet(nX, nY, nX1, nY1, WindowWidth.ToString(),
                    "H", tFont.Height, g);
                nX = (int)(OriginX + ((WindowLeftSpace + WindowWidth) * nRatio)) + 10;
                nY = (int)(OriginY + (WindowTopSpace * nRatio));
                nX1 = nX;
                nY1 = (int)(OriginY + ((WindowTopSpace + WindowHeight) * nRatio));
                DrawSignet(nX, nY, nX1, nY1, WindowHeight.ToString(),
                    "V", tFont.Height, g);
            }
            // 标注信封正面
            nX = OriginX + 20;
            // The front label goes near the bottom-left of the first outline.
            nY = OriginY + nHeight - 20;
            cPublic.PrintText(nX, nY, "正面", tFont, TextBrush, g);
            // ==========================================
            // 第二个信封
            // ==========================================
            int nX3 = 0;
            int nY3 = 0;
            nX3 = OriginX;
            // The back outline starts (height + 20) scaled units below the front. At scale 1.773
            // and height 110, that is 230 units down.
            nY3 = (int)(OriginY + ((EnvelopeHeight + 20) * nRatio));
            // 第二个信封正常情况下可以不用标识
            nX = nX3;
            nY = nY3;
            cPublic.PrintRectangle(nX, nY, nWidth, nHeight, SolidPen, g);
            // Flap shape depends on the envelope style (EnvelopeMode). An unknown style draws only
            // the plain outline.
            switch (EnvelopeMode)
            {
                // 中式
                case "中式":
                    // Chinese style: three lines tuck the right edge in to 90% of the width, 10
                    // units from the top and bottom corners.
                    nX = nX3 + nWidth;
                    nY = nY3;
                    nX1 = nX3 + (nWidth * 9 / 10);
                    nY1 = nY3 + 10;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    nX = nX3 + (nWidth * 9 / 10);
                    nY = nY3 + 10;
                    nX1 = nX;
                    nY1 = nY3 + nHeight - 10;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    nX = nX3 + (nWidth * 9 / 10);
                    nY = nY3 + (nHeight - 10);
                    nX1 = nX3 + nWidth;
                    nY1 = nY3 + nHeight;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    break;
                // 西式平口
                case "西式平口":
                    // Western flat flap: a straight line across at one fifth of the height.
                    nX = nX3;
                    nY = nY3 + nHeight / 5;
                    nX1 = nX3 + nWidth;
                    nY1 = nY;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    break;
                // 西式钻石
                case "西式钻石":
                    // Western diamond flap: a V from the top corners down to half height, with a
                    // flat bottom between 34% and 67% of the width.
                    nX = nX3;
                    nY = nY3;
                    nX1 = (int)(nX3 + nWidth * 0.34);
                    nY1 = (int)(nY3 + nHeight * 0.5);
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    nX = (int)(nX3 + nWidth * 0.34);
                    nY = (int)(nY3 + nHeight * 0.5);
                    nX1 = (int)(nX3 + nWidth * 0.67);
                    nY1 = nY;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    nX = (int)(nX3 + nWidth * 0.67);
                    nY = (int)(nY3 + nHeight * 0.5);
                    nX1 = nX3 + nWidth;
                    nY1 = nY3;
                    cPublic.PrintLine(nX, nY, nX1, nY1, SolidPen, g);
                    break;

                // 西式圆弧
                case "西式圆弧":
                    // OraWidth is half the width, using integer division.
                    double OraWidth = nWidth / 2;
                    // The point centred above the top edge, half a width up, is 1.414 × half width
                    // from each top corner of the envelope. That distance is passed to PrintArc
                    // along with the point.
                    int wShort = (int)(OraWidth * 1.414);
                    nX = (int)(nX3 + OraWidth);
                    nY = (int)(nY3 - OraWidth);
                    cPublic.PrintArc(nX, nY, wShort, SolidPen, g);
                    break;
            }
            nX = nX3 + 20;
            nY = nY3 + nHeight - 20;
            // The back label goes near the bottom-left of the second outline.
            cPublic.PrintText(nX, nY, "反面", tFont, TextBrush, g);
        }
        /// <summary>
        /// 绘制尺寸标注
        /// </summary>
        /// <param name="X1">起始坐标X</param>
        /// <param name="Y1">起始坐标Y</param>
        /// <param name="X2">结束坐标X</param>
        /// <param name="Y2">结束坐标Y</param>
        /// <param name="DrawText">要标注的长度</param>
        /// <param name="Aspect">标注方向（H水平，V垂直）</param>
        /// <param name="space">尺寸数字的高度</param>
        /// <param name="g">画布对象</param>
        private void DrawSignet(float X1, float Y1, float X2, float Y2, string DrawText, string Aspect
            , int space, Graphics g)
        {
            // Signed differences: only the one along the chosen direction matters.
            float height = Y2 - Y1;
            float width = X2 - X1;
            // Space for the text in the middle of the dimension line: each side segment is (length
            // − text height) / 2. For a width of 100 and space 12, that is 44 pixels on each side.
            float widthHalf = (width - space) / 2;
            float heightHalf = (height - space) / 2;
            // "H" draws a horizontal dimension and "V" a vertical one. Any other value draws
            // nothing.
            if (Aspect == "H")  //水平区域
            {
                // A span over 16 leaves room for two 8-unit arrows pointing outward at the ends.
                if (width > 8 * 2)  //如果起始点宽度大于16，首尾直接标注箭头，并与线段相连
                {
                    // A span no longer than 16 plus the text gap gets one unbroken line. For
                    // example, width 20 with space 12 is at most 28, so the line runs end to end.
                    if (width <= 8 * 2 + space)
                    {
                        cPublic.PrintArrow(X1, Y1, 8, 3, "West", SolidPen, g);
                        cPublic.PrintArrow(X2, Y2, 8, 3, "East", SolidPen, g);
                        cPublic.PrintLine(X1, Y1, X2, Y2, SolidPen, g);
                    }
                    else
                    {
                        cPublic.PrintArrow(X1, Y1, 8, 3, "West", SolidPen, g);
                        cPublic.PrintArrow(X2, Y2, 8, 3, "East", SolidPen, g);
                        cPublic.PrintLine(X1, Y1, X1 + widthHalf, Y1, SolidPen, g);
                        cPublic.PrintLine(X2, Y2, X2 - widthHalf, Y2, SolidPen, g);
                    }
                }
                else  //如果起始点宽度小于等于16，箭头分列两端，但不与线段相连
                {
                    // For a span of 16 or less, the arrows are reversed so they point inward from
                    // outside the ends, and no line is drawn.
                    cPublic.PrintArrow(X1, Y1, 8, 3, "East", SolidPen, g);
                    cPublic.PrintArrow(X2, Y2, 8, 3, "West", SolidPen, g);
                }

                // 标注尺寸文本内容
                cPublic.PrintText(X1 + widthHalf, Y1 - 12, DrawText, tFont, TextBrush, g);

            }
            else if (Aspect == "V")  //垂直区域
            {
                // Same three cases as the horizontal branch, using height and North/South arrows.
                if (height > 8 * 2)  //如果起始点高度大于16，首尾直接标注箭头，并与线段相连
                {
                    if (height <= 8 * 2 + space)
                    {
                        cPublic.PrintArrow(X1, Y1, 8, 3, "North", SolidPen, g);
                        cPublic.PrintArrow(X2, Y2, 8, 3, "South", SolidPen, g);
                        cPublic.PrintLine(X1, Y1, X2, Y2, SolidPen, g);
                    }
                    else
                    {
                        cPublic.PrintArrow(X1, Y1, 8, 3, "North", SolidPen, g);
                        cPublic.PrintArrow(X2, Y2, 8, 3, "South", SolidPen, g);
                        cPublic.PrintLine(X1, Y1, X1, Y1 + heightHalf, SolidPen, g);
                        cPublic.PrintLine(X2, Y2, X2, Y2 - heightHalf, SolidPen, g);
                    }
                }
                else  //如果起始点高度小于16，箭头分列两端，但不与线段相连
                {
                    cPublic.PrintArrow(X1, Y1, 8, 3, "South", SolidPen, g);
                    cPublic.PrintArrow(X2, Y2, 8, 3, "North", SolidPen, g);
                }

                // 标注尺寸文本内容
                cPublic.PrintText(X1 - 14, Y1 + heightHalf, DrawText, tFont, TextBrush, g);

            }
        }
        #endregion
        /// <summary>
        /// 截取指定字候的字符串
        /// </summary>
        /// <param name="str">要进行判断的字符串</param>
        /// <param name="len">小于或等于这个长度的字符</param>
        /// <returns></returns>
        int GetStrBitLength(string str, int len)
        {
            // Returns how many leading characters fit in len width units, where a character above
            // U+00FF counts 2 and any other counts 1.
            char[] cs;
            byte[] bs;
            int ByteLength = 0;
            cs = str.ToCharArray();
            int i = 0;
            for (i = 0; i < cs.Length; i++)
            {
                bs = System.BitConverter.GetBytes(cs[i]);
                // On a little-endian machine bs[1] is the high byte, so it is non-zero exactly for
                // characters above U+00FF.
                if (bs[1] != 0)
                {
                    ByteLength += 2;
                }
                else
                {
                    ByteLength += 1;
                }
                // On reaching exactly len, the current character also fits, so the count includes
                // it. If the width jumps past len, e.g. 49 to 51, that character is left out. For
                // len 50 and 30 Chinese characters the result is 25.
                if (ByteLength >= len)
                {
                    if (ByteLength == len)
                        ++i;
                    break;
                }
            }
            // If the string never reaches len, the loop ends with i equal to its length and the
            // whole string is returned.
            return i;

        }
        /// <summary>
        /// 计算字符串的长度
        /// </summary>
        /// <param name="str">要计算的字符串</param>
        /// <returns></returns>
        int GetStrBytes(string str)
        {
            char[] cs;             //用于存储二字节字符
            byte[] bs;            //用于存储字节
            // Totals the same width measure over the whole string. For example, "AB中" gives 1 + 1
            // + 2 = 4.
            int ByteLength = 0;
            cs = str.ToCharArray();     //将字符串转为二字节字符串
            foreach (char s in cs)   //遍历
            {
                bs = System.BitConverter.GetBytes(s);  //将每个二字节字符转为8位的字节值
                if (bs[1] != 0)    //如果第1个字节不等0就表示这是个中文或特殊字符
                {
                    ByteLength += 2;
                }
                else   //否则是英文
                {
                    ByteLength += 1;
                }
            }  //最后返回字节长度
            return ByteLength;   //提示:一个中文长度为2，一个英文长度为1

        }
        /// <summary>
        ///  打印表格文本
        /// </summary>
        /// <param name="X">起始坐标X</param>
        /// <param name="Y">起始坐标Y</param>
        /// <param name="PrintDocument">打印的文本</param>
        /// <param name="PrintFont">使用的字体对象</param>
        /// <param name="e">打印页面事件对象</param>
        private void PrintRow(int X, int Y, String PrintDocument,
            Font PrintFont, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawString(PrintDocument, PrintFont,
                System.Drawing.Brushes.Black, X, Y);
        }
        /// <summary>
        /// 打印线条对象
        /// </summary>
        /// <param name="X1">起始坐标X</param>
        /// <param name="Y1">起始坐标Y</param>
        /// <param name="X2">结束坐标X</param>
        /// <param name="Y2">结束坐标Y</param>
        /// <param name="DrawPen">画笔对象</param>
        /// <param name="e">打印页面事件对象</param>
        private void PrintLine(double X1, double Y1, double X2, double Y2,
            System.Drawing.Pen DrawPen,
            System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Coordinates are taken as doubles and narrowed to float for Graphics.DrawLine.
            e.Graphics.DrawLine(DrawPen, (float)X1, (float)Y1,
                (float)X2, (float)Y2);
        }
        /// <summary>
        /// 打印矩形对象
        /// </summary>
        /// <param name="X1">起始坐标X</param>
        /// <param name="Y1">起始坐标Y</param>
        /// <param name="mWidth">矩形宽度</param>
        /// <param name="mHeight">矩形高度</param>
        /// <param name="DrawPen">画笔对象</param>
        /// <param name="e">打印页面事件对象</param>
        private void PrintRectangle(double X1, double Y1,
            double mWidth, double mHeight,
            System.Drawing.Pen DrawPen,
            System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawRectangle(DrawPen, (float)X1,
                (float)Y1,
                (float)mWidth, (float)mHeight);
        }
        // ==============================================================
        // 制作圆角矩形图形
        // ==============================================================
        private GraphicsPath CreateRoundedRectanglePath
            (Rectangle rect, int cornerRadius)
        {
            // Builds the outline clockwise from the top-left. Each corner is a 90-degree arc in a
            // box of side 2 × cornerRadius, with straight edges between.
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2,
                cornerRadius * 2, 180, 90);
            // GraphicsPath joins each new segment to the end of the previous one, so gaps between
            // arc and line endpoints are bridged by short connecting lines.
            roundedRect.AddLine(rect.X + cornerRadius,
                rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2,
                rect.Y, cornerRadius * 2, cornerRadius * 2,
                270, 90);
            roundedRect.AddLine(rect.Right,
                rect.Y + cornerRadius * 2, rect.Right,
                rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(
                rect.X + rect.Width - cornerRadius * 2,
                rect.Y + rect.Height - cornerRadius * 2,
                cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2,
                rect.Bottom, rect.X + cornerRadius * 2,
                rect.Bottom);
            roundedRect.AddArc(rect.X,
                rect.Bottom - cornerRadius * 2,
                cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X,
                rect.Bottom - cornerRadius * 2, rect.X,
                rect.Y + cornerRadius * 2);
            // Closing the figure connects the last left-edge segment back to the starting arc.
            roundedRect.CloseFigure();
            return roundedRect;
        }
        /// <summary>
        /// 画出圆角边框
        /// </summary>
        /// <param name="g">绘图图面对象</param>
        /// <param name="pen">画笔对象</param>
        /// <param name="rect">矩形体对象</param>
        /// <param name="cornerRadius">角的半径</param>
        private void DrawRoundRectangle(Graphics g,
            Pen pen, Rectangle rect, int cornerRadius)
        {
            // The path is created per call and disposed by the using block once it has been drawn.
            using (GraphicsPath path = this.CreateRoundedRectanglePath
                (rect, cornerRadius))
            {
                // 画出外边框
                g.DrawPath(pen, path);
            }
        }
        /// <summary>
        /// 关闭时释放所占用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Only designer components are released here. Base disposal runs in both the disposing
            // and finalizing cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobViewEx));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnZoomBig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomSmall = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.pdoc = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomBig,
            this.toolStripSeparator1,
            this.btnZoomSmall,
            this.toolStripSeparator2,
            this.btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(692, 25);
            this.toolStrip1.TabIndex = 361;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnZoomBig
            // 
            this.btnZoomBig.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomBig.Image")));
            this.btnZoomBig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomBig.Name = "btnZoomBig";
            this.btnZoomBig.Size = new System.Drawing.Size(55, 22);
            this.btnZoomBig.Text = "放大";
            this.btnZoomBig.Click += new System.EventHandler(this.btnZoomBig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnZoomSmall
            // 
            this.btnZoomSmall.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomSmall.Image")));
            this.btnZoomSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomSmall.Name = "btnZoomSmall";
            this.btnZoomSmall.Size = new System.Drawing.Size(55, 22);
            this.btnZoomSmall.Text = "缩小";
            this.btnZoomSmall.Click += new System.EventHandler(this.btnZoomSmall_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExit
            // 
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(55, 22);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 25);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(692, 448);
            this.printPreviewControl1.TabIndex = 362;
            this.printPreviewControl1.Zoom = 1;
            // 
            // pdoc
            // 
            this.pdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdoc_PrintPage);
            // 
            // FrmJobViewEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmJobViewEx";
            this.Text = "生产通知单预览";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
