// Stand-in for Excel's interop, since Excel can't run here: it reads the workbook with ClosedXML.
using System.Linq;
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
        public Workbook Open(string Filename, params object[] options)
        {
            var book = new XLWorkbook(Filename);
            var sheet = book.Worksheets.FirstOrDefault(s => s.TabActive) ?? book.Worksheet(1);
            return new Workbook { ActiveSheet = new Worksheet { Cells = new Range { range = sheet.AsRange() } } };
        }
    }

    public class Workbook
    {
        public object ActiveSheet { get; internal set; }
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
