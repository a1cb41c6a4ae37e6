/*
 * Reads the formatted text of count cells from one workbook file with ClosedXML. The single-sheet
 * overload repeats its sheet index and defers to the per-cell overload, which opens the workbook
 * once for all cells.
 */
using System.Linq;
using ClosedXML.Excel;

namespace XLreader
{
    public static class ReadXlClass
    {
        public static string[] ReadXl(string file, int sheet, int[] rows, int[] clmns, int count)
        {
            return ReadXl(file, Enumerable.Repeat(sheet, count).ToArray(), rows, clmns, count);
        }

        public static string[] ReadXl(string file, int[] sheets, int[] rows, int[] clmns, int count)
        {
            var result = new string[count];
            using (var book = new XLWorkbook(file))
            {
                for (var i = 0; i < count; i++)
                {
                    // Sheet, row and column are 1-based, and each array needs at least count
                    // entries.
                    result[i] = book.Worksheet(sheets[i]).Cell(rows[i], clmns[i]).GetFormattedString();
                }
            }
            return result;
        }
    }
}
