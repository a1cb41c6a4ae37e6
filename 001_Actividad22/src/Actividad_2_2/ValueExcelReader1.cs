/*
 * Reads workbook cells for a vvvv node. While the first Read slice is true, it pairs the sheet,
 * row and column for each output slice, cycling shorter spreads, and passes them with the file
 * name to XLreader.ReadXlClass.ReadXl. The results are then copied into the output. Only the first
 * workbook and Read slices are used.
 */
using System.ComponentModel.Composition;
using VVVV.PluginInterfaces.V2;
using VVVV.Core.Logging;


namespace VVVV.Nodes
{
	#region PluginInfo
    [PluginInfo(Name = "ExcelReader1", 
    Category = "Value", Help = "I need somebody. Help .... ", Tags = "")]
	#endregion PluginInfo
	public class ValueExcelReader1Node : IPluginEvaluate
	{
		#region Fields
		[Input("workbook", IsSingle=true,StringType=StringType.Filename)]
		public ISpread<string> xlfile;
		
		[Input("Sheet", DefaultValue=1)]
		public ISpread<int> xlsheet;
		
		[Input("Row", DefaultValue=1)]
		public ISpread<int> row;
		
		[Input("Clmn", DefaultValue=1)]
		public ISpread<int> clmn; 
		
		[Input("Read", DefaultValue=0)]
		public ISpread<bool> xlread;
		
		[Output("Output")]
		public ISpread<string> FOutput;
		
		[Import()]
		public ILogger FLogger;
		
		#endregion fields & pins

		//called when data for any output pin is requested
		public void Evaluate(int SpreadMax)
		{
			// The output length follows SpreadMax even when Read is false, and in that case no
			// slice is written here.
			FOutput.SliceCount = SpreadMax;

			string file = xlfile[0];
			
			if (xlread[0])
			{
				
				int[] hoja = new int[SpreadMax] ;
				int[] rows = new int[SpreadMax] ;
				int[] clmns = new int[SpreadMax];
				for(int i=0; i<SpreadMax; i++)
				{
				   // The modulo reuses values from shorter spreads: with 2 row slices and
				   // SpreadMax 3, index 2 takes row[0].
				   hoja[i] = xlsheet[i%xlsheet.SliceCount];
				   rows[i] =  row[i%row.SliceCount];
				   clmns[i] =  clmn[i%clmn.SliceCount];
				}

				var result	= XLreader.ReadXlClass.ReadXl (file, hoja, rows, clmns, SpreadMax);
				for(int z=0; z<SpreadMax; z++)
				{
				FOutput[z] = result[z];
				}
			}
			

			
		}
	}
}
