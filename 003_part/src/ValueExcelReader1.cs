/*
 * While the first Read slice is true, passes the first workbook path, the first sheet and
 * per-slice row and column indices to ReadXlClass.ReadXl, then copies the returned strings to the
 * output, one per slice.
 */
using VVVV.PluginInterfaces.V2;
using XLreader;

namespace VVVV.Nodes
{
    [PluginInfo(Name = "ExcelReader1", Category = "Value", Help = "I need somebody. Help .... ", Tags = "")]
    public class ValueExcelReader1Node : IPluginEvaluate
    {
        [Input("workbook", StringType = StringType.Filename, IsSingle = true)]
        public ISpread<string> xlfile;

        [Input("Sheet", DefaultValue = 1)]
        public ISpread<int> xlsheet;

        [Input("Row", DefaultValue = 1)]
        public ISpread<int> row;
        [Input("Clmn", DefaultValue = 1)]
        public ISpread<int> clmn;

        [Input("Read", DefaultValue = 0)]
        public ISpread<bool> xlread;

        [Output("Output")]
        public ISpread<string> FOutput;

        public void Evaluate(int SpreadMax)
        {
            // The output is resized every frame, but slices are written only when Read is true.
            FOutput.SliceCount = SpreadMax;

            var path = xlfile[0];

            if (xlread[0])
            {
                var sheet = xlsheet[0];

                var rows = new int[SpreadMax];
                var clmns = new int[SpreadMax];

                for (var i = 0; i < SpreadMax; i++)
                {
                    // Modulo cycles shorter spreads: with SpreadMax 3, rows {5} become {5,5,5} and
                    // columns {1,2} become {1,2,1}.
                    rows[i] = row[i % row.SliceCount];
                    clmns[i] = clmn[i % clmn.SliceCount];
                }

                var result = ReadXlClass.ReadXl(path, sheet, rows, clmns, SpreadMax);

                // The result must hold at least SpreadMax entries.
                for (var j = 0; j < SpreadMax; j++)
                {
                    FOutput[j] = result[j];
                }
            }
        }
    }
}
