// Stand-in for Microsoft Excel and its interop assembly (Microsoft.Office.Interop.Excel), which
// cannot run here. It holds only the members the program calls. Cells written to the active sheet
// are kept in memory; once Visible is true, that sheet is written row by row, tab-separated, to
// the text file named by the environment variable EXCEL_STANDIN_FILE, and rewritten on every
// later write.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        Range Cells { get; }
        bool Visible { get; set; }
        Range get_Range(object Cell1, object Cell2);
    }

    public class ApplicationClass : Application
    {
        public const string OutputVariable = "EXCEL_STANDIN_FILE";
        private readonly Workbooks workbooks;
        private bool visible;

        public ApplicationClass()
        {
            workbooks = new Workbooks(this);
        }

        internal Worksheet ActiveSheet { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public Range Cells
        {
            // Excel's Cells covers the whole sheet; here it is a one-cell range at A1, which still
            // works because the indexer writes relative to that cell.
            get { return new Range(this, 1, 1, 1, 1); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Show();
            }
        }

        /// <summary>Cell1 is an A1-style reference such as "A2"; Cell2 is not used.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            // Excel would return the block from Cell1 to Cell2; here it is only Cell1's cell, so
            // "AB3" gives column 1*26+2 = 28, row 3.
            string reference = Cell1.ToString().ToUpperInvariant();
            int i = 0;
            int column = 0;
            while (i < reference.Length && char.IsLetter(reference[i]))
            {
                column = column * 26 + (reference[i] - 'A' + 1);
                i++;
            }
            int row = int.Parse(reference.Substring(i));
            return new Range(this, row, column, 1, 1);
        }

        internal void SetCell(int row, int column, object value)
        {
            if (ActiveSheet == null)
            {
                throw new InvalidOperationException("No workbook is open.");
            }
            ActiveSheet.Cells[Tuple.Create(row, column)] = value == null ? "" : value.ToString();
            Show();
        }

        private void Show()
        {
            string path = Environment.GetEnvironmentVariable(OutputVariable);
            if (!visible || ActiveSheet == null || string.IsNullOrEmpty(path))
            {
                return;
            }
            int rows = 0;
            int columns = 0;
            foreach (Tuple<int, int> key in ActiveSheet.Cells.Keys)
            {
                rows = Math.Max(rows, key.Item1);
                columns = Math.Max(columns, key.Item2);
            }
            StringBuilder text = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                string[] line = new string[columns];
                for (int c = 1; c <= columns; c++)
                {
                    string value;
                    line[c - 1] = ActiveSheet.Cells.TryGetValue(Tuple.Create(r, c), out value) ? value : "";
                }
                text.Append(string.Join("\t", line)).Append('\n');
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }
    }

    public class Workbooks
    {
        private readonly ApplicationClass application;

        internal Workbooks(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>Opens a new workbook with one empty sheet, which becomes the active sheet.</summary>
        public Workbook Add(object Template)
        {
            // Template is ignored, whereas Excel would base the new workbook on it.
            Workbook book = new Workbook();
            application.ActiveSheet = (Worksheet)book.Worksheets.get_Item(1);
            return book;
        }
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Sheets Worksheets
        {
            get { return sheets; }
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> items = new List<Worksheet> { new Worksheet() };

        /// <summary>Index is 1-based, as in Excel.</summary>
        public object get_Item(object Index)
        {
            return items[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, string> Cells = new Dictionary<Tuple<int, int>, string>();
    }

    public class Range
    {
        private readonly ApplicationClass application;
        private readonly int row;
        private readonly int column;
        private readonly int rows;
        private readonly int columns;
        private readonly Borders borders = new Borders();

        internal Range(ApplicationClass application, int row, int column, int rows, int columns)
        {
            this.application = application;
            this.row = row;
            this.column = column;
            this.rows = rows;
            this.columns = columns;
        }

        /// <summary>Indexes are 1-based and relative to the range's top-left cell.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            // The indexer only writes here, whereas Excel's also reads a cell.
            set
            {
                application.SetCell(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, value);
            }
        }

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new Range(application, row, column, Convert.ToInt32(RowSize), Convert.ToInt32(ColumnSize));
        }

        /// <summary>A two-dimensional array fills the range from its top-left cell; any other value fills every cell.</summary>
        public object Value2
        {
            set
            {
                Array block = value as Array;
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        object cell = value;
                        if (block != null && block.Rank == 2)
                        {
                            // Excel writes #N/A into range cells the array does not reach; this
                            // stub leaves them unchanged.
                            if (r >= block.GetLength(0) || c >= block.GetLength(1))
                            {
                                continue;
                            }
                            cell = block.GetValue(block.GetLowerBound(0) + r, block.GetLowerBound(1) + c);
                        }
                        application.SetCell(row + r, column + c, cell);
                    }
                }
            }
        }

        public Borders Borders
        {
            get { return borders; }
        }
    }

    public class Borders
    {
        /// <summary>
        /// Only stored: no border is drawn or written to the output file.
        /// </summary>
        public object LineStyle { get; set; }
    }
}
