// Stand-in for Excel driven through COM (namespace Excel; a host program that can't be had here):
// the members Flash's code calls, on real Excel 97-2003 (.xls) workbooks written and read through
// NPOI. It has no window of its own: Visible only keeps what it is set to.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Excel
{
	public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
	public enum XlFileFormat { xlWorkbookNormal = -4143 }
	public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

	public class Application
	{
		private readonly Workbooks Books = new Workbooks();

		public bool Visible { get; set; }

		public Workbooks Workbooks
		{
			get { return Books; }
		}

		// Ends this Excel: its open workbooks close without saving.
		public void Quit()
		{
			Books.Close();
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class Workbooks
	{
		private readonly List<Workbook> Open_Books = new List<Workbook>();

		// A new workbook, with the three sheets Excel gives one.
		public Workbook Add(object Template)
		{
			HSSFWorkbook Book = new HSSFWorkbook();
			for (int i = 1; i <= 3; i++)
				Book.CreateSheet("Sheet" + i);
			return Keep(new Workbook(this, Book, null));
		}

		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			using (FileStream File_In = File.OpenRead(Filename))
				return Keep(new Workbook(this, new HSSFWorkbook(File_In), Path.GetFullPath(Filename)));
		}

		// Closes every open workbook without saving.
		public void Close()
		{
			Open_Books.Clear();
		}

		internal void Forget(Workbook Book)
		{
			Open_Books.Remove(Book);
		}

		private Workbook Keep(Workbook Book)
		{
			Open_Books.Add(Book);
			return Book;
		}
	}

	public class _Workbook
	{
		private readonly Workbooks Owner;
		private readonly Sheets Book_Sheets;
		private string File_Name;

		internal _Workbook(Workbooks Owner_In, HSSFWorkbook Book, string File_Name_In)
		{
			Owner = Owner_In;
			Book_Sheets = new Sheets(Book);
			File_Name = File_Name_In;
		}

		public Sheets Worksheets
		{
			get { return Book_Sheets; }
		}

		public Sheets Sheets
		{
			get { return Book_Sheets; }
		}

		// Writes the workbook where it was opened from or last saved to.
		public void Save()
		{
			Write(File_Name);
		}

		// Writes the workbook to Filename as an Excel 97-2003 workbook, the one format this stand-in has.
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
			object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
			object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat != XlFileFormat.xlWorkbookNormal)
				throw new NotSupportedException("Only Excel 97-2003 workbooks (xlWorkbookNormal) are written.");
			Write(Path.GetFullPath((string)Filename));
		}

		// Closes the workbook, saving it first (to Filename when one is given) when SaveChanges is true.
		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
			if (SaveChanges is bool && (bool)SaveChanges)
				Write(Filename is string ? Path.GetFullPath((string)Filename) : File_Name);
			Owner.Forget((Workbook)this);
		}

		private void Write(string Where)
		{
			if (Where == null)
				throw new InvalidOperationException("The workbook has never been saved: use SaveAs.");
			using (FileStream File_Out = File.Create(Where))
				Book_Sheets.Book.Write(File_Out);
			File_Name = Where;
		}
	}

	public class Workbook : _Workbook
	{
		internal Workbook(Workbooks Owner_In, HSSFWorkbook Book, string File_Name_In) : base(Owner_In, Book, File_Name_In)
		{
		}
	}

	public class Sheets
	{
		internal readonly HSSFWorkbook Book;
		private int Last_Number;

		internal Sheets(HSSFWorkbook Book_In)
		{
			Book = Book_In;
			Last_Number = Book.NumberOfSheets;
		}

		public int Count
		{
			get { return Book.NumberOfSheets; }
		}

		// The sheet at a position counted from 1.
		[IndexerName("_Default")]
		public object this[object Index]
		{
			get { return get_Item(Index); }
		}

		public object get_Item(object Index)
		{
			return new Worksheet(this, Book.GetSheetAt(Convert.ToInt32(Index) - 1));
		}

		// A new sheet, named as Excel names one, put after the sheet After or else before the sheet Before
		// (or first).
		public object Add(object Before, object After, object Count, object Type)
		{
			string Name;
			do
				Name = "Sheet" + (++Last_Number);
			while (Book.GetSheetIndex(Name) >= 0);
			ISheet Sheet = Book.CreateSheet(Name);
			int Place = 0;
			if (After is _Worksheet)
				Place = ((_Worksheet)After).Index + 1;
			else if (Before is _Worksheet)
				Place = ((_Worksheet)Before).Index;
			Book.SetSheetOrder(Name, Place);
			return new Worksheet(this, Sheet);
		}
	}

	public class _Worksheet
	{
		private readonly Sheets Owner;
		internal readonly ISheet Sheet;

		internal _Worksheet(Sheets Owner_In, ISheet Sheet_In)
		{
			Owner = Owner_In;
			Sheet = Sheet_In;
		}

		internal int Index
		{
			get { return Owner.Book.GetSheetIndex(Sheet); }
		}

		public string Name
		{
			get { return Sheet.SheetName; }
			set { Owner.Book.SetSheetName(Index, value); }
		}

		public Range Cells
		{
			get { return new Range(Sheet); }
		}

		// Removes the sheet; like Excel, refuses to leave a workbook with no sheet.
		public void Delete()
		{
			if (Owner.Count == 1)
				throw new InvalidOperationException("A workbook must contain at least one worksheet.");
			Owner.Book.RemoveSheetAt(Index);
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(Sheets Owner_In, ISheet Sheet_In) : base(Owner_In, Sheet_In)
		{
		}
	}

	public class Range
	{
		private readonly ISheet Sheet;

		internal Range(ISheet Sheet_In)
		{
			Sheet = Sheet_In;
		}

		// Sets the value of the cell at a row and column counted from 1 as typing it in Excel does: text
		// that reads as a number is stored as a number, and empty text empties the cell.
		[IndexerName("_Default")]
		public object this[object RowIndex, object ColumnIndex]
		{
			set
			{
				int Row_At = Convert.ToInt32(RowIndex) - 1;
				int Column_At = Convert.ToInt32(ColumnIndex) - 1;
				IRow Row = Sheet.GetRow(Row_At) ?? Sheet.CreateRow(Row_At);
				ICell Cell = Row.GetCell(Column_At) ?? Row.CreateCell(Column_At);
				string Text = Convert.ToString(value, CultureInfo.CurrentCulture);
				double Number;
				if (string.IsNullOrEmpty(Text))
					Cell.SetBlank();
				else if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out Number))
					Cell.SetCellValue(Number);
				else
					Cell.SetCellValue(Text);
			}
		}
	}
}
