/*
 * Static WinForms helpers with no shared state, each usable alone: key-press filters that keep
 * text boxes numeric or within a byte limit, GDI+ drawing shortcuts, a work-log insert sent
 * through DBclass, DataGrid table-style setup, and exports of grid or list contents to a new Excel
 * workbook through COM interop. Byte limits are measured with Encoding.Default, so the three
 * CheckByte overloads agree on length. Each export copies the data, opens Excel for the user and
 * then drops its references; errors are shown in a message box rather than thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using Excel = Microsoft.Office.Interop.Excel;

namespace MachineMain
{
    public class cPublic
    {
        public cPublic()
        {
        }

        
        /// <summary>
        /// Call from a KeyPress handler: a rejected key sets Key to 0, which turns into e.Handled =
        /// true so the character never reaches the box. Enter (13) always passes. isInt false
        /// allows digits, backspace (8), escape (0x1b) and one '.'; isInt true allows digits,
        /// backspace and escape.
        /// </summary>
        public static void NumTest(KeyPressEventArgs e, TextBox box, bool isInt)
        {
            int Key = e.KeyChar;
            if (Key == 13)
            {
                return;
            }
            if (!isInt)
            {
                // Any key that is not a digit, backspace, escape or '.' fails here. Once Key is 0,
                // the later checks cannot match, so the user sees at most one message per
                // keystroke.
                if ((((Key < 0x30) || (Key > 0x39)) && ((Key != 8) && (Key != 0x1b))) && (Key != 0x2e))
                {
                    MessageBox.Show("必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Key = 0;
                    box.Focus();
                    box.SelectionStart = box.Text.Length;
                }
                // A '.' typed into an empty box is refused, so input such as ".5" cannot start.
                if ((((Key == 0x2e) && (box.Text.Length == 0)) && ((Key != 8) && (Key != 0x1b))) && (Key != 13))
                {
                    MessageBox.Show("小数点不能在最前！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Key = 0;
                    box.Focus();
                    box.SelectionStart = box.Text.Length;
                }
                // A second '.' is refused: with text "3.1", typing '.' finds the existing point
                // and the key is dropped. The check reads the whole text and ignores any
                // selection.
                if (((Key == 0x2e) && (box.Text.IndexOf(".") != -1)) && ((box.Text.Length != 0) && (Key != 13)))
                {
                    MessageBox.Show("数字输入不合法！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Key = 0;
                    box.Focus();
                    box.SelectionStart = box.Text.Length;
                }
                if (Key == 0)
                {
                    e.Handled = true;
                }
            }
            else
            {
                if ((((Key < 0x30) || (Key > 0x39)) && ((Key != 8) && (Key != 0x1b))) && (Key != 13))
                {
                    MessageBox.Show("必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Key = 0;
                    box.Focus();
                    box.SelectionStart = box.Text.Length;
                }
                if (Key == 0)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Blocks typing once the box already holds Num bytes or more, counted in the system ANSI
        /// code page. In a double-byte page such as GBK, a Chinese character counts as two bytes.
        /// Backspace, escape, 0xff and Enter are never blocked, so the user can still delete.
        /// </summary>
        public static void CheckByte(TextBox mybox, int Num, KeyPressEventArgs e)
        {
            int Key = e.KeyChar;
            // Counted before the pending key is added. At 9 bytes with Num 10, one more key is
            // still accepted.
            long BytCount = Encoding.Default.GetByteCount(mybox.Text);
            switch (Key)
            {
                case 8:
                case 0x1b:
                case 0xff:
                    break;

                default:
                    if (Key != 13)
                    {
                        if (BytCount >= Num)
                        {
                            MessageBox.Show("输入名称已超出规定长度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Key = 0;
                        }
                    }
                    break;
            }
            if (Key == 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks after editing rather than per key. It only warns and refocuses when the text is
        /// strictly longer than Num; it does not trim the text or return a result.
        /// </summary>
        public static void CheckByte(Control mycontrol, int Num)
        {
            long BytCount = Encoding.Default.GetByteCount(mycontrol.Text);
            if (BytCount > Num)
            {
                MessageBox.Show("输入文字已超出规定长度！请重新输入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mycontrol.Focus();
            }
        }

        /// <summary>
        /// Returns the same Encoding.Default byte count as the overloads above, so callers can
        /// compare text against the same limits.
        /// </summary>
        public static int CheckByte(string txt)
        {
            int BytCount = Encoding.Default.GetByteCount(txt);
            return BytCount;
        }

        /// <summary>
        /// Outline and fill share one path. The fill is drawn after the outline, so it covers the
        /// inner half of a pen wider than one pixel. The brush and path are disposed here; the pen
        /// and Graphics stay the caller's.
        /// </summary>
        public static void PrintRectangle(int X,int Y ,int Width , int Height, Pen DrawPen, Color color, Graphics g)
        {
            GraphicsPath mydraw = new GraphicsPath();
            Rectangle myRect = new Rectangle(X, Y, Width, Height);
            mydraw.AddRectangle(myRect);
            g.DrawPath(DrawPen, mydraw);
            SolidBrush mybrush = new SolidBrush(color);
            g.FillPath(mybrush, mydraw);
            mybrush.Dispose();
            mydraw.Dispose();
        }

        public static void PrintRectangle(int X, int Y, int Width, int Height, Pen DrawPen, Graphics g)
        {
            GraphicsPath mydraw = new GraphicsPath();
            Rectangle myRect = new Rectangle(X, Y, Width, Height);
            mydraw.AddRectangle(myRect);
            g.DrawPath(DrawPen, mydraw);
            mydraw.Dispose();
        }

        /// <summary>
        /// X,Y is the centre: centre (50,50) with radius 10 gives the bounding box (40,40,20,20).
        /// </summary>
        public static void PrintCircle(int X, int Y, int mRadius, Pen DrawPen, Graphics g)
        {
            Rectangle rect = new Rectangle(X - mRadius, Y - mRadius, 2 * mRadius, 2 * mRadius);
            g.DrawEllipse(DrawPen, rect);
        }

        /// <summary>
        /// Uses the same bounding square as PrintCircle. GDI+ measures angles clockwise from the
        /// positive x-axis with y pointing down, so the 45° start and 90° sweep draw the bottom
        /// quarter of the circle.
        /// </summary>
        public static void PrintArc(int X, int Y, int mRadius, Pen DrawPen, Graphics g)
        {
            Rectangle rect = new Rectangle(X - mRadius, Y - mRadius, 2 * mRadius, 2 * mRadius);
            g.DrawArc(DrawPen, rect, 45, 90);
           
        }

        public static void PrintText(float X, float Y, string pText, Font PrintFont, Brush brush,Graphics g)
        {
            g.DrawString(pText,PrintFont,brush,X,Y);
        }

        public static void PrintLine(float X1, float Y1, float X2, float Y2, Pen DrawPen, Graphics g)
        {
            g.DrawLine(DrawPen, X1, Y1, X2, Y2);
        }

        /// <summary>
        /// (X1,Y1) is the arrow tip. mHeight runs back along the arrow's axis and mWidth to each
        /// side. Aspect must match "North", "South", "West" or "East" exactly, including case; any
        /// other value draws nothing.
        /// </summary>
        public static void PrintArrow(float X1, float Y1, float mHeight, float mWidth,string Aspect, Pen DrawPen, Graphics g)
        {
            switch (Aspect)
            {
                case "North"://升头向上
                    // Both strokes end below the tip (screen y grows downward), so the head points
                    // up.
                    g.DrawLine(DrawPen, X1, Y1, X1 + mWidth, Y1 + mHeight);
                    g.DrawLine(DrawPen, X1, Y1, X1 - mWidth, Y1 + mHeight);
                    break;
                case "South":
                    g.DrawLine(DrawPen, X1, Y1, X1 + mWidth, Y1 - mHeight);
                    g.DrawLine(DrawPen, X1, Y1, X1 - mWidth, Y1 - mHeight);
                    break;
                case "West":
                    // Strokes end to the right of the tip, so the head points left; "East" mirrors
                    // this.
                    g.DrawLine(DrawPen, X1, Y1, X1 + mHeight, Y1 - mWidth);
                    g.DrawLine(DrawPen, X1, Y1, X1 + mHeight, Y1 + mWidth);
                    break;
                case "East":
                    g.DrawLine(DrawPen, X1, Y1, X1 - mHeight, Y1 - mWidth);
                    g.DrawLine(DrawPen, X1, Y1, X1 - mHeight, Y1 + mWidth);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds one INSERT into WORKLOG with the date as yyyy-MM-dd and the time in the current
        /// culture's short format. It then passes the statement to dbc.UpdateCommand.
        /// </summary>
        public static void WriteLog(string GH, string code, string lev, DBclass dbc)
        {
            string sqlstr;
            int levValue;
            // lev is sent as a bare number when it parses as an int ("3" becomes 3); anything
            // else, including null, becomes SQL NULL.
            string levText = int.TryParse(lev, out levValue) ? levValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
            // GH and code go inside single quotes after QuoteText doubles any quote, so O'Neil is
            // written as 'O''Neil'. A null value concatenates as an empty string, giving ''.
            sqlstr = "INSERT INTO WORKLOG(RQ,SJ,GH,CODE,LEVEL)VALUES('" + DateTime.Today.ToString("yyyy-MM-dd") + "','" + DateTime.Now.ToShortTimeString() + "','" + QuoteText(GH) + "','" + QuoteText(code) + "'," + levText + ")" ;
            dbc.UpdateCommand(sqlstr);
        }

        private static string QuoteText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Builds a style keyed by the table name, with one text column per DataColumn in column
        /// order, each header showing the column name and nulls shown blank.
        /// </summary>
        public static void InitDataGrid(DataGrid myGrid, DataTable myDataTable)      //功能：设置Datagrid的标题表头样式
         {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = myDataTable.TableName;
            ts1.GridLineColor = Color.Navy;
            ts1.AlternatingBackColor = Color.MintCream;
            DataGridColumnStyle[] TextCol = new DataGridColumnStyle[myDataTable.Columns.Count];
            for (int i = 0; i < myDataTable.Columns.Count; i++)
            {
                TextCol[i] = new DataGridTextBoxColumn();
                TextCol[i].MappingName = myDataTable.Columns[i].ColumnName;
                TextCol[i].HeaderText = myDataTable.Columns[i].ColumnName;
                TextCol[i].NullText = "";              
                ts1.GridColumnStyles.Add(TextCol[i]);
            }
            // When the grid already has a style for this table name, the new style is discarded,
            // so the first call for a table wins. Remove the old style first to apply changes.
            if (myGrid.TableStyles.Contains(ts1.MappingName))
            {
                return;
            }
            else
            {
                myGrid.TableStyles.Add(ts1);
            }

         }
        /// <summary>
        /// Same as the DataTable overload, but it reads the view's underlying table. Columns and
        /// the style key therefore come from the table, not from the view.
        /// </summary>
        public static void InitDataGrid(DataGrid myGrid, DataView myDataTable)      //功能：设置Datagrid的标题表头样式

        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = myDataTable.Table.TableName;
            ts1.GridLineColor = Color.Navy;
            ts1.AlternatingBackColor = Color.MintCream;
            DataGridColumnStyle[] TextCol = new DataGridColumnStyle[myDataTable.Table.Columns.Count];
            for (int i = 0; i < myDataTable.Table.Columns.Count; i++)
            {
                TextCol[i] = new DataGridTextBoxColumn();
                TextCol[i].MappingName = myDataTable.Table.Columns[i].ColumnName;
                TextCol[i].HeaderText = myDataTable.Table.Columns[i].ColumnName;
                TextCol[i].NullText = "";
                ts1.GridColumnStyles.Add(TextCol[i]);
            }
            if (myGrid.TableStyles.Contains(ts1.MappingName))
            {
                return;
            }
            else
            {
                myGrid.TableStyles.Add(ts1);
            }

        }
        /// <summary>
        /// Makes the leading columns read-only: the first 8 when flag is true, otherwise the first
        /// 5. With 10 columns and flag false, columns 0–4 are locked and 5–9 stay editable.
        /// </summary>
        public static void InitDataGrid(DataGrid myGrid, DataTable myDataTable, bool flag)      //功能：设置Datagrid的标题表头样式

        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = myDataTable.TableName;
            ts1.GridLineColor = Color.Navy;
            ts1.AlternatingBackColor = Color.MintCream;
            DataGridColumnStyle[] TextCol = new DataGridColumnStyle[myDataTable.Columns.Count];
            for (int i = 0; i < myDataTable.Columns.Count; i++)
            {
                TextCol[i] = new DataGridTextBoxColumn();
                TextCol[i].MappingName = myDataTable.Columns[i].ColumnName;
                TextCol[i].HeaderText = myDataTable.Columns[i].ColumnName;
                TextCol[i].NullText = "";
                if (flag)
                {
                    if (i < 8)
                        TextCol[i].ReadOnly = true;
                }
                else
                {
                    if (i < 5)
                        TextCol[i].ReadOnly = true;
                }
                ts1.GridColumnStyles.Add(TextCol[i]);
            }
            if (myGrid.TableStyles.Contains(ts1.MappingName))
            {
                return;
            }
            else
            {
                myGrid.TableStyles.Add(ts1);
            }

        }

        public static void Exports2Excel(DataGrid myGrid)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbooks books = null;
                Microsoft.Office.Interop.Excel.Workbook myBook = null;
                Microsoft.Office.Interop.Excel.Sheets sheets = null;

                object Nothing = System.Reflection.Missing.Value;
                // 创建Excel对象
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

                int rowStart = 1;
                int columnStart = 0;
                // An empty file is created at this fixed path if none exists, and Workbooks.Add
                // then opens a new workbook from it.
                string Path = "c:\\newExcel.xls";
                if (!System.IO.File.Exists(Path))
                {
                    System.IO.FileStream fs = System.IO.File.Create(Path);
                    fs.Close();
                }
                books = excelApp.Workbooks;
                myBook = books.Add(Path);
                sheets = myBook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);//获取第一个工作薄     
                // DataSource must be a DataTable. Any other source makes this cast throw, and the
                // catch below shows the exception text.
                DataTable myDataTable = (System.Data.DataTable)myGrid.DataSource;
                #region 输出DataGridView中的列标题名
                // Column names go in row 1, so data starts at row 2 (rowStart begins at 1 and is
                // incremented before each row).
                foreach (DataColumn item in myDataTable.Columns)
                {
                    columnStart++;
                    //设置第一行的列标题名
                    excelApp.Cells[1, columnStart] = item.ColumnName;
                }
                #endregion

                #region 输出DataGridView中的每列数据
                foreach (DataRow row in myDataTable.Rows)//遍历输出每一行数据
                {
                    rowStart++;//行数不断增加   
                    columnStart = 0;//重置为0，重头设置每行
                    //输出每一列数据
                    foreach (DataColumn item in myDataTable.Columns)
                    {
                        columnStart++;
                        // DBNull.Value is not null, so database nulls still reach the cell
                        // assignment. Each cell is written with its own COM call.
                        if (row[item.ColumnName] != null)//表格是否为空
                            excelApp.Cells[rowStart, columnStart] = row[item.ColumnName];   
                    }
                }
                #endregion


                excelApp.Visible = true;


                // Excel stays open and visible for the user. Only the managed references are
                // dropped, and a collection is forced so the COM wrappers can be finalized.
                excelApp = null;
                books = null;
                myBook = null;
                sheets = null;
                GC.Collect();//强行销毁
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "提示：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Only runs when the grid shows at least one row. Values are copied as strings into one
        /// array and written to Excel in a single range assignment instead of one cell at a time.
        /// </summary>
        public static void ExportToExcel(DataGrid Dtg)//导出到Excel
        {
            object Nothing = System.Reflection.Missing.Value;
            if (Dtg.VisibleRowCount > 0)
            {
                try
                {
                    DataView dtSource = new DataView();//源
                    // Matches the exact type name "DataView". Every other source is cast to
                    // DataTable, and a different type throws into the catch below.
                    if (Dtg.DataSource.GetType().Name == "DataView")//判断类型
                    {
                        dtSource = (DataView)Dtg.DataSource;
                    }
                    else
                    {
                        dtSource = ((DataTable)Dtg.DataSource).DefaultView;
                    }
                    int i, j;
                    // Rows are read from the underlying table in storage order, so a filter or
                    // sort on the view does not change what is exported. Rows deleted but not yet
                    // accepted are left out.
                    DataRow[] rows = dtSource.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
                    int rowcount = rows.Length;
                    int columncount = dtSource.Table.Columns.Count;
                    string[,] ColDatas = new string[rowcount, columncount];
                    Excel.Application excelApp = new Excel.ApplicationClass();           
                    for (i = 0; i < rowcount; i++)
                        for (j = 0; j < columncount; j++)
                         ColDatas[i, j] = rows[i][j].ToString();
                    excelApp.Workbooks.Add(true);
                    excelApp.Visible = true;
                    for (j = 0; j < columncount; j++)
                        excelApp.Cells[1, j + 1] = dtSource.Table.Columns[j].ColumnName;
                    // Writes the block starting at A2: 3 rows by 4 columns fill A2:D4.
                    excelApp.get_Range("A2", Nothing).get_Resize(rowcount, columncount).Value2 = ColDatas;
                    // The border covers the header too (rowcount + 1 rows), so the same example
                    // gets borders on A1:D4.
                    excelApp.get_Range("A1", Nothing).get_Resize(rowcount + 1, columncount).Borders.LineStyle = 1;
                    excelApp = null;
                    System.GC.Collect();
                }
                catch (Exception e)
                {
                    MessageBox.Show("数据导出失败!请查看是否已经安装了Excel" + e.ToString(), "提示：", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("没有数据!", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same export as the DataGrid overload. It differs only in how an empty grid is detected.
        /// </summary>
        public static void ExportToExcel(DataGridView Dtg)//导出到Excel
        {
            object Nothing = System.Reflection.Missing.Value;
            // Rows.Count includes the new-row placeholder when adding rows is allowed, so a grid
            // whose only row is that placeholder (NewRowIndex 0) counts as empty.
            if (Dtg.Rows.Count > 0 && Dtg.NewRowIndex != 0)
            {
                try
                {
                    DataView dtSource = new DataView();//源
                    if (Dtg.DataSource.GetType().Name == "DataView")//判断类型
                    {
                        dtSource = (DataView)Dtg.DataSource;
                    }
                    else
                    {
                        dtSource = ((DataTable)Dtg.DataSource).DefaultView;
                    }
                    int i, j;
                    DataRow[] rows = dtSource.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
                    int rowcount = rows.Length;
                    int columncount = dtSource.Table.Columns.Count;
                    string[,] ColDatas = new string[rowcount, columncount];
                    Excel.Application excelApp = new Excel.ApplicationClass();
                    for (i = 0; i < rowcount; i++)
                        for (j = 0; j < columncount; j++)
                            ColDatas[i, j] = rows[i][j].ToString();
                    excelApp.Workbooks.Add(true);
                    excelApp.Visible = true;
                    for (j = 0; j < columncount; j++)
                        excelApp.Cells[1, j + 1] = dtSource.Table.Columns[j].ColumnName;
                    excelApp.get_Range("A2", Nothing).get_Resize(rowcount, columncount).Value2 = ColDatas;
                    excelApp.get_Range("A1", Nothing).get_Resize(rowcount + 1, columncount).Borders.LineStyle = 1;
                    excelApp = null;
                    System.GC.Collect();
                }
                catch (Exception e)
                {
                    MessageBox.Show("数据导出失败!请查看是否已经安装了Excel" + e.ToString(), "提示：", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("没有数据!", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports the list's displayed text. Row data comes from SubItems, where index 0 is the
        /// item's own text. An item with fewer subitems than columns throws, and the error is shown
        /// by the catch.
        /// </summary>
        public static void ExportToExcel(ListView lv)//导出到Excel
        {
            object Nothing = System.Reflection.Missing.Value;
            if (lv.Items.Count > 0)
            {
                try
                {
                    int i, j;
                    int rowcount = lv.Items.Count;
                    int columncount = lv.Columns.Count;
                    string[,] ColDatas = new string[rowcount, columncount];
                    Excel.Application excelApp = new Excel.ApplicationClass();
                    for (i = 0; i < rowcount; i++)
                        for (j = 0; j < columncount; j++)
                            ColDatas[i, j] = lv.Items[i].SubItems[j].Text; 
                    excelApp.Workbooks.Add(true);
                    for (j = 0; j < columncount; j++)
                        excelApp.Cells[1, j + 1] = lv.Columns[j].Text;
                    excelApp.get_Range("A2", Nothing).get_Resize(rowcount, columncount).Value2 = ColDatas;
                    excelApp.get_Range("A1", Nothing).get_Resize(rowcount + 1, columncount).Borders.LineStyle = 1;
                    // Unlike the grid exports, Excel becomes visible only after the data and
                    // borders are written.
                    excelApp.Visible = true;
                    excelApp = null;
                    System.GC.Collect();
                }
                catch (Exception e)
                {
                    MessageBox.Show("数据导出失败!请查看是否已经安装了Excel" + e.ToString(), "提示：", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("没有数据!", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
  
}
