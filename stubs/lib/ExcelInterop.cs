// Stand-in for Excel's interop, since Excel can't run here: it reads the workbook with ClosedXML.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Open(string Filename, params object[] options) => new Workbook { Worksheets = new Sheets { book = new XLWorkbook(Filename) } };
    }

    public class Workbook
    {
        public Sheets Worksheets { get; internal set; }
    }

    public class Sheets
    {
        internal XLWorkbook book;
        /// <summary>
        /// Only an integer index works here, because the cast rejects a string, whereas Excel's
        /// Sheets also accepts a sheet name.
        /// </summary>
        public object this[object Index] => new Worksheet { Cells = new Range { range = book.Worksheet((int)Index).AsRange() } };
    }

    public class Worksheet
    {
        public Range Cells { get; internal set; }
    }

    public class Range
    {
        internal IXLRange range;
        public Range this[int row, int column] => new Range { range = range.Cell(row, column).AsRange() };
        public string Text => range.FirstCell().GetFormattedString();
    }
}
