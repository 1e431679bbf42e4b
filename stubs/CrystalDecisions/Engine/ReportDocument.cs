// Stand-in for Crystal Reports' report engine (a renderer that can't be had here):
// only the members the project's code and the example report plug-in call. A report document
// holds what it was given (its file, title, parameter values and data) and renders that as
// text; printing writes the text to a file instead of a printer.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

[assembly: InternalsVisibleTo("CrystalDecisions.Windows.Forms")]

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		public PrintOptions PrintOptions = new PrintOptions();
		public SummaryInfo SummaryInfo = new SummaryInfo();

		private string FileName = "";
		private DataSet Data = null;
		private List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();

		public void Load(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException("Load report failed.", filename);
			FileName = filename;
		}

		public void SetDataSource(DataSet dataSet)
		{
			Data = dataSet;
		}

		public void SetParameterValue(string name, object val)
		{
			Parameters.RemoveAll(p => p.Key == name);
			Parameters.Add(new KeyValuePair<string, object>(name, val));
		}

		/// <summary>
		/// The printer is a file named after PrinterName in the folder Printer under the temporary
		/// folder; each copy is appended to it, after a form feed.
		/// </summary>
		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			string Folder = Path.Combine(Path.GetTempPath(), "Printer");
			Directory.CreateDirectory(Folder);
			string Printer = PrintOptions.PrinterName == "" ? "Default" : PrintOptions.PrinterName;
			for (int i = 0; i < nCopies; i++)
				File.AppendAllText(Path.Combine(Folder, Printer + ".txt"), "\f" + Render());
		}

		/// <summary>
		/// The report as text: its title, file and parameter values, then each table of its data
		/// with its columns lined up.
		/// </summary>
		internal string Render()
		{
			StringBuilder Page = new StringBuilder();
			Page.AppendLine(SummaryInfo.ReportTitle);
			Page.AppendLine("Report: " + FileName);
			foreach (KeyValuePair<string, object> p in Parameters)
				Page.AppendLine(p.Key + ": " + p.Value);
			if (Data == null)
				return Page.ToString();
			foreach (DataTable Table in Data.Tables)
			{
				int[] Width = new int[Table.Columns.Count];
				for (int c = 0; c < Width.Length; c++)
				{
					Width[c] = Table.Columns[c].ColumnName.Length;
					foreach (DataRow Row in Table.Rows)
						Width[c] = Math.Max(Width[c], Row[c].ToString().Length);
				}
				Page.AppendLine();
				Page.AppendLine(Table.TableName);
				Page.AppendLine(Line(Width, c => Table.Columns[c].ColumnName));
				foreach (DataRow Row in Table.Rows)
					Page.AppendLine(Line(Width, c => Row[c].ToString()));
			}
			return Page.ToString();
		}

		private static string Line(int[] Width, Func<int, string> Cell)
		{
			StringBuilder Text = new StringBuilder();
			for (int c = 0; c < Width.Length; c++)
				Text.Append(Cell(c).PadRight(Width[c] + 2));
			return Text.ToString().TrimEnd();
		}
	}

	public class PrintOptions
	{
		public string PrinterName = "";
	}

	public class SummaryInfo
	{
		public string ReportTitle = "";
	}
}
