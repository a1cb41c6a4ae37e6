/*
 * Reads cell text from an Excel workbook into the output spread, but only while the first Read
 * slice is true. Evaluate opens the file in the first workbook slice read-only through Excel
 * interop and picks the sheet from the first Sheet slice. It then fills one output slice per
 * spread index from the matching Row and Clmn slices.
 */
using System;
using System.ComponentModel.Composition;

using VVVV.PluginInterfaces.V2;
using VVVV.Core.Logging;

using Microsoft.Office.Interop.Excel;

//ExcelReader
namespace VVVV.Nodes
{
	[PluginInfo(Name = "ExcelReader1", Category = "Value", Help = "Basic template with one value in/out", Tags = "")]
	public class ValueExcelReader1Node : IPluginEvaluate
	{
		#region fields & pins
		[Input("workbook", StringType = StringType.Filename, IsSingle = true)]
		public ISpread<string> xlwb;
		
		[Input("Sheet", DefaultValue = 1)]
		public ISpread<Int32> xlsheet;
		
		[Input("Row", DefaultValue = 1)]
		public ISpread<Int32> rowsin;
		
		[Input("Clmn", DefaultValue = 1)]
		public ISpread<Int32> clmnsin;
		
		[Input("Read", DefaultValue = 0)]
		public ISpread<bool> xlread;
		
		
		[Output("Output")]
		public ISpread<string> FOutput;
		
		[Import()]
		public ILogger FLogger;
		#endregion fields & pins
		
		//called when data for any output pin is requested
		public void Evaluate(int SpreadMax)
		{
			// The output is sized before the Read check, so when Read is off the slices are not
			// rewritten and keep their previous text.
			FOutput.SliceCount = SpreadMax;			
			
			//ExcelFilePath
			if (xlread[0] == true)
			{
				string xlfilepath = xlwb[0];
				
				//Excel application
				Application xlApp = new ApplicationClass();

				//Excel workbook
				Workbook xlWorkBook = xlApp.Workbooks.Open(xlfilepath, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				
				//Excell worksheet
				Worksheet xlworksheet = (Worksheet)xlWorkBook.Worksheets[xlsheet[0]];
				
				for (int i = 0; i < SpreadMax; i++)
				{
					// Row and column are 1-based Excel indices, and Text is the cell's displayed
					// string. Spread indexing wraps, so a shorter Row or Clmn spread repeats its
					// values.
					FOutput[i] = xlworksheet.Cells[rowsin[i], clmnsin[i]].Text;
				}
			}
		}
	}
}
