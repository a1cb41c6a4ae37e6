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
            FOutput.SliceCount = SpreadMax;

            var path = xlfile[0];
            var tobiread = xlread[0];

            if (tobiread)
            {
                var sheet = xlsheet[0];

                var rowForTask = new int[SpreadMax];
                var colmForTask = new int[SpreadMax];

                for (var i = 0; i < SpreadMax; i++)
                {
                    rowForTask[i] = row[i % row.SliceCount];
                    colmForTask[i] = clmn[i % clmn.SliceCount];
                }

                var result = ReadXlClass.ReadXl(path, sheet, rowForTask, colmForTask, SpreadMax);

                for (var j = 0; j < SpreadMax; j++)
                {
                    FOutput[j] = result[j];
                }
            }
        }
    }
}
