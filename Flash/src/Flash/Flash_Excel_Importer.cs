/*
 * Reads every row of one worksheet of an Excel workbook into a DataSet through the Jet OLE DB
 * provider. The constructor builds the query and connection strings once from the path and sheet
 * name. Get_Spreadsheet then uses them, showing any failure in a FlashBox dialog instead of
 * throwing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Flash;

namespace Flash
{
	public class Flash_Excel_Importer
	{

		private string SpreadSheet_Sheet_Name ="";
		private string SpreadSheet_Path ="";

		private string strCom = "" ;
		private string strCon = "";

		public Flash_Excel_Importer( string Path, string Sheet_Name)
		{
			SpreadSheet_Path = Path;
			SpreadSheet_Sheet_Name = Sheet_Name;

			// Square brackets quote the sheet name and the trailing $ addresses it as a worksheet.
			// Closing brackets are stripped so the name cannot end the bracketed identifier early;
			// for example, a sheet named Data gives SELECT * FROM [Data$].
			strCom = " SELECT * FROM [" + SpreadSheet_Sheet_Name.ToString().Replace("]", "") + "$] " ;
			// HDR=Yes takes column names from the first row, and IMEX=1 makes the provider read
			// mixed-type columns as text.
			strCon = @"Provider=Microsoft.Jet.OLEDB.4.0;" +
				@"Data Source=" + Path + @";" +
				@"Extended Properties=" + '"' + @"Excel 8.0;HDR=Yes;IMEX=1" + '"';
		}

		public DataSet Get_Spreadsheet()
		{
			DataSet dstExcel = new DataSet();

			OleDbConnection cn = new OleDbConnection(strCon);
			OleDbDataAdapter da = new OleDbDataAdapter();
			da.SelectCommand = new OleDbCommand(strCom, cn);
			try
			{
				// Fill opens the closed connection itself and closes it again. After an error the
				// caller still gets the DataSet, empty or partly filled.
				da.Fill(dstExcel);
			}
			catch(System.Data.OleDb.OleDbException OleDbE)
			{
				FlashBox objFlashBox = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation, OleDbE);
				objFlashBox.ShowDialog();
				objFlashBox.Close();
			}
			catch(Exception E)
			{
				FlashBox objFlashBox = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation, E);
				objFlashBox.ShowDialog();
				objFlashBox.Close();
			}
			cn.Close();
			return dstExcel;
		}
	}
}
