// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), a Windows component that Mono lacks,
// under the System.Data.OleDb names Flash's code uses. It is compiled into Flash.exe, where these classes
// take the place of System.Data's own (warning CS0436). The adapter reads a worksheet of an Excel 97-2003
// workbook through NPOI, as Jet reads one with "Excel 8.0;IMEX=1": every value as the text Excel shows,
// an empty cell as DBNull, and with HDR=Yes (Jet's default) the column names from the first row.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
	internal class OleDbConnection
	{
		internal readonly string ConnectionString;

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		// Nothing is held open: each Fill opens the workbook and closes it again.
		public void Close()
		{
		}
	}

	internal class OleDbCommand
	{
		internal readonly string CommandText;
		internal readonly OleDbConnection Connection;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
		}
	}

	internal class OleDbException : Exception
	{
		internal OleDbException(string message) : base(message)
		{
		}
	}

	internal class OleDbDataAdapter
	{
		public OleDbCommand SelectCommand;

		// Reads the sheet of "SELECT * FROM [<sheet>$]" from the workbook on disk (the connection's Data
		// Source) into a new table "Table" of the DataSet, and answers its number of rows. The rows end at
		// the last one that holds a value; a name that two columns share gets 1, 2, ... after the second.
		public int Fill(DataSet dataSet)
		{
			DbConnectionStringBuilder Settings = new DbConnectionStringBuilder();
			Settings.ConnectionString = SelectCommand.Connection.ConnectionString;
			bool Header = !Regex.IsMatch(Settings.ContainsKey("Extended Properties") ? Settings["Extended Properties"].ToString() : "", @"HDR\s*=\s*No", RegexOptions.IgnoreCase);
			string Sheet_Name = Regex.Match(SelectCommand.CommandText, @"\[(.*)\$\]").Groups[1].Value;
			HSSFWorkbook Book;
			using (FileStream File_In = File.OpenRead(Settings["Data Source"].ToString()))
				Book = new HSSFWorkbook(File_In);
			ISheet Sheet = Book.GetSheet(Sheet_Name);
			if (Sheet == null)
				throw new OleDbException("The Microsoft Jet database engine could not find the object '" + Sheet_Name + "$'. Make sure the object exists and that you spell its name and the path name correctly.");

			DataFormatter Shown = new DataFormatter();
			IFormulaEvaluator Formulas = Book.GetCreationHelper().CreateFormulaEvaluator();
			List<object[]> Rows = new List<object[]>();
			for (int r = 0; r <= Sheet.LastRowNum; r++)
				Rows.Add(Values(Sheet.GetRow(r), Shown, Formulas));
			while (Rows.Count > 0 && Array.TrueForAll(Rows[Rows.Count - 1], delegate(object Value) { return Value == DBNull.Value; }))
				Rows.RemoveAt(Rows.Count - 1);
			int Width = 0;
			foreach (object[] Row in Rows)
				Width = Math.Max(Width, Row.Length);

			DataTable Table = dataSet.Tables.Add("Table");
			for (int c = 0; c < Width; c++)
			{
				string Name = Header && c < Rows[0].Length && Rows[0][c] != DBNull.Value ? (string)Rows[0][c] : "F" + (c + 1);
				string Unique = Name;
				for (int n = 1; Table.Columns.Contains(Unique); n++)
					Unique = Name + n;
				Table.Columns.Add(Unique, typeof(string));
			}
			for (int r = Header ? 1 : 0; r < Rows.Count; r++)
			{
				DataRow New_Row = Table.NewRow();
				for (int c = 0; c < Width; c++)
					New_Row[c] = c < Rows[r].Length ? Rows[r][c] : DBNull.Value;
				Table.Rows.Add(New_Row);
			}
			return Table.Rows.Count;
		}

		// A row's cells as the text Excel shows, DBNull where a cell is empty; none for a missing row.
		private static object[] Values(IRow Row, DataFormatter Shown, IFormulaEvaluator Formulas)
		{
			object[] Cells = new object[Row == null ? 0 : Math.Max((int)Row.LastCellNum, 0)];
			for (int c = 0; c < Cells.Length; c++)
			{
				string Text = Shown.FormatCellValue(Row.GetCell(c), Formulas);
				Cells[c] = Text.Length == 0 ? (object)DBNull.Value : Text;
			}
			return Cells;
		}
	}
}
