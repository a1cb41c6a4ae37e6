/*
 * Runs each plugin node through Host.Run against a temporary workbook of known numbers and checks
 * the output slices. The checks cover slices that wrap around shorter pins and the empty result
 * when Read is false.
 */
using System.IO;
using ClosedXML.Excel;
using Xunit;

public class NodeTests
{
    static string WorkbookPin(int activeSheet)
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
        using (var book = new XLWorkbook())
        {
            for (var s = 1; s <= 2; s++)
            {
                var sheet = book.AddWorksheet();
                for (var r = 1; r <= 3; r++)
                {
                    for (var c = 1; c <= 2; c++)
                    {
                        // Each value encodes its place, so sheet 2, row 3, column 2 holds 232.
                        sheet.Cell(r, c).Value = s * 100 + r * 10 + c;
                    }
                }
            }
            // Gives that cell the text 232.0, so an expected 232.0 shows the formatted text was
            // read.
            book.Worksheet(2).Cell(3, 2).Style.NumberFormat.Format = "0.0";
            book.Worksheet(activeSheet).SetTabActive();
            book.SaveAs(path);
        }
        return "workbook=" + path;
    }

    [Fact]
    public void Actividad_2_2_ReadsASheetPerSlice()
    {
        // Row's three slices set three outputs, and shorter pins wrap, so slice 2 reads sheet 1,
        // row 3, column 1 and gives 131.
        Assert.Equal(new[] { "121", "212", "131" }, Host.Run("Actividad_2_2", WorkbookPin(1), "Sheet=1,2", "Row=2,1,3", "Clmn=1,2", "Read=true"));
    }

    [Fact]
    public void XLreaderNode_ReadsTheFirstSheetSliceOnly()
    {
        Assert.Equal(new[] { "222", "232.0", "" }, Host.Run("XLreaderNode", WorkbookPin(1), "Sheet=2,1", "Row=2,3,4", "Clmn=2", "Read=true"));
    }

    [Fact]
    public void ValueExcelReader1_ReadsTheSheetNotTheActiveOne()
    {
        Assert.Equal(new[] { "112", "122" }, Host.Run("ValueExcelReader1", WorkbookPin(2), "Sheet=1", "Row=1,2", "Clmn=2", "Read=true"));
    }

    [Theory]
    [InlineData("Actividad_2_2")]
    [InlineData("ValueExcelReader1")]
    [InlineData("XLreaderNode")]
    public void ReadOff_ReadsNothing(string plugin)
    {
        // With Read false the missing file must stay unopened, and the two Row slices make the two
        // null outputs expected.
        Assert.Equal(new string[2], Host.Run(plugin, "workbook=missing.xlsx", "Row=1,2", "Read=false"));
    }
}
