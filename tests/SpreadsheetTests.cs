/*
 * Tests the spreadsheet paths of MassUpdate and Flash_Importer against a broker made per test
 * instance. MassUpdate is driven through its wizard buttons to write an .xls of current prices
 * with one sheet per vendor, then to read an edited copy back, and the database is queried for the
 * results. Flash_Importer is tested through its wizard on a workbook built with NPOI, and directly
 * through Validate_DataSet and Verify_For_Import on DataSets shaped like a Jet read. Smaller tests
 * call Flash_DB_Registration for the discontinued-items history and for cost centre binding.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Flash_Utils;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Flash.Tests
{
	// MassUpdate's workbook of the broker's prices, and Flash_Importer's checks of a read sheet.
	public class SpreadsheetTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own broker and its
		/// rows never mix with another test's.
		/// </summary>
		private readonly int Broker = Db.Broker("Sheets " + Guid.NewGuid());

		private int Product(int customer, string name, string size, int vendor, string number, string part, decimal price)
		{
			int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, @p1)", Broker, name);
			int portion = Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, @p1)", product, size);
			// The product number goes into Product_Obvirex_ID, and the one price is stored as both
			// cost and price through @p4 used twice.
			return Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification, " +
				"Product_Cost, Product_Price, Vendor_ID) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5)", customer, number, portion, part, price, vendor);
		}

		private static string[] Row(ISheet sheet, int at)
		{
			IRow row = sheet.GetRow(at);
			// Reads the first eight columns, through Old Price and New Price, as the text a user
			// would see, so numbers compare as formatted strings such as 12.5.
			return Enumerable.Range(0, 8).Select(c => new DataFormatter().FormatCellValue(row.GetCell(c))).ToArray();
		}

		// MassUpdate's wizard for the broker's own customer, run as a user runs it: Next, the option, Next, the
		// file, Next; answers the form, still open.
		private MassUpdate Run_MassUpdate(int customer, string option, string file)
		{
			MassUpdate form = new MassUpdate();
			form.Current_Broker_ID = Broker;
			form.Current_Customer_ID = customer;
			form.Show();
			// The same button1 is Next on every page; the option is chosen on the second page and
			// the file path on the third, before the last Next runs the action.
			Button next = FormFields.Get<Button>(form, "button1");
			next.PerformClick();
			FormFields.Get<ComboBox>(form, "comboBox12").SelectedItem = option;
			next.PerformClick();
			FormFields.Get<TextBox>(form, "textBox43").Text = file;
			next.PerformClick();
			return form;
		}

		[Fact]
		public void Create_a_spreadsheet_writes_a_sheet_per_vendor_with_its_current_items_and_prices()
		{
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
			int acme = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Acme')", Broker);
			int baker = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Baker')", Broker);
			int flour = Product(customer, "Flour", "50 lb", acme, "F-100", "AC-7", 12.5m);
			int sugar = Product(customer, "Sugar", "25 lb", acme, "S-200", "AC-9", 8m);
			int kept = Product(customer, "Salt", "1 lb", acme, "S-1", "AC-1", 1m);
			// Moving Salt under a history takes it out of the current items, so the Acme sheet
			// should hold only Flour and Sugar.
			Db.Execute("UPDATE Customer_Product SET Customer_Product_History_ID = @p0 WHERE Customer_Product_ID = @p1",
				Db.Execute("INSERT INTO Customer_Product_History (Broker_ID, History_Title) VALUES (@p0, 'Spring')", Broker), kept);
			string file = Path.Combine(Path.GetTempPath(), "prices-" + Guid.NewGuid().ToString("N") + ".xls");

			MassUpdate form = Run_MassUpdate(customer, "Create a Spreadsheet", file);
			try
			{
				Assert.Equal("Your spreadsheet has been created.", FormFields.Get<Label>(form, "label7").Text);
				Assert.True(FormFields.Get<Button>(form, "button5").Visible);
			}
			finally
			{
				form.Close();
			}

			HSSFWorkbook book;
			using (FileStream saved = File.OpenRead(file))
				book = new HSSFWorkbook(saved);
			File.Delete(file);
			// Sheets are named vendor id, dash, vendor name, and a vendor with no items, Baker,
			// still gets a sheet.
			Assert.Equal(new[] { acme + "-Acme", baker + "-Baker" }, Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
			string[] header = { "Do Not Modify", "Do Not Modify", "Product Number", "Vendor Part Number", "Product", "Size", "Old Price", "New Price" };
			ISheet sheet = book.GetSheetAt(0);
			// LastRowNum is zero-based: 2 means the header plus the two current Acme items.
			Assert.Equal(2, sheet.LastRowNum);
			Assert.Equal(header, Row(sheet, 0));
			int portion = Convert.ToInt32(Db.Scalar("SELECT Product_Portion_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", flour));
			// The two Do Not Modify columns carry the portion id and the Customer_Product id; Old
			// and New Price both start at the current price.
			Assert.Equal(new[] { portion.ToString(), flour.ToString(), "F-100", "AC-7", "Flour", "50 lb", "12.5", "12.5" }, Row(sheet, 1));
			Assert.Equal(sugar.ToString(), Row(sheet, 2)[1]);
			// The price is written as a numeric cell, not as text.
			Assert.Equal(8.0, sheet.GetRow(2).GetCell(6).NumericCellValue);
			Assert.Equal(header, Row(book.GetSheetAt(1), 0));
			// Baker's sheet has only the header, so its LastRowNum is 0.
			Assert.Equal(0, book.GetSheetAt(1).LastRowNum);
		}

		[Fact]
		public void Import_a_spreadsheet_archives_a_changed_product_under_the_history_and_makes_it_current_at_its_new_price()
		{
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
			int acme = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Acme')", Broker);
			int flour = Product(customer, "Flour", "50 lb", acme, "F-100", "AC-7", 12.5m);
			int sugar = Product(customer, "Sugar", "25 lb", acme, "S-200", "AC-9", 8m);
			// A broker without histories yet can choose to import; the list of histories stays empty until one is made.
			MassUpdate first = new MassUpdate();
			first.Current_Broker_ID = Broker;
			first.Show();
			FormFields.Get<Button>(first, "button1").PerformClick();
			FormFields.Get<ComboBox>(first, "comboBox12").SelectedItem = "Import a Spreadsheet";
			Assert.Empty(FormFields.Get<ComboBox>(first, "comboBox1").Items);
			first.Close();
			// The history is made only after the first form has closed, so it is the broker's one
			// and only history when the import runs.
			int history = Db.Execute("INSERT INTO Customer_Product_History (Broker_ID, History_Title) VALUES (@p0, 'Spring')", Broker);
			string file = Path.Combine(Path.GetTempPath(), "prices-" + Guid.NewGuid().ToString("N") + ".xls");
			using (Dialogs boxes = new Dialogs(DialogResult.OK))
			{
				Run_MassUpdate(customer, "Create a Spreadsheet", file).Close();
				HSSFWorkbook book;
				using (FileStream saved = File.OpenRead(file))
					book = new HSSFWorkbook(saved);
				// Column 7 is New Price; Flour's row goes from 12.5 to 13.75, while Sugar's stays
				// equal to its old price.
				book.GetSheetAt(0).GetRow(1).GetCell(7).SetCellValue(13.75);
				using (FileStream edited = File.Create(file))
					book.Write(edited);

				// No history is picked here; the asserts below expect the broker's only history to
				// be used.
				MassUpdate form = Run_MassUpdate(customer, "Import a Spreadsheet", file);
				Assert.Equal("Flash! has updated your products.", FormFields.Get<Label>(form, "label7").Text);
				form.Close();
				Assert.Empty(boxes.Shown);
			}
			File.Delete(file);

			// Flour's original row is kept, now filed under the history.
			Assert.Equal(history, Convert.ToInt32(Db.Scalar("SELECT Customer_Product_History_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", flour)));
			// The current rows are Sugar's unchanged row and a new F-100 row at 13.7500; the new
			// row's id is not known in advance, so every id but Sugar's is blanked in the
			// projection.
			Assert.Equal(new[] { sugar + "|S-200|8.0000", "|F-100|13.7500" }, Db.Rows("SELECT Customer_Product_ID, Product_Obvirex_ID, Product_Price " +
				"FROM Customer_Product WHERE Customer_ID = @p0 AND Customer_Product_History_ID IS NULL ORDER BY Customer_Product_ID", customer)
				.Rows.Cast<DataRow>().Select(r => ((int)r[0] == sugar ? r[0] : "") + "|" + r[1] + "|" + r[2]));
		}

		/// <summary>
		/// Fourteen columns in the order Flash_Importer checks; the Available columns hold the
		/// id:name lists that the rows refer to.
		/// </summary>
		private static readonly string[] Headers = { "Select", "Vendor", "Product ID", "Vendor Part", "Category", "Product", "Portion",
			"Price", "Cost Center 1", "Cost Center 2", "Cost Center 3", "Available Cost Centers", "Available Categories", "Available Vendors" };

		// A sheet "Products" as the Jet read gives it: the headers as column names, the cells as text,
		// empty cells as DBNull.
		private static DataSet Products_Sheet(string[] headers, params string[][] rows)
		{
			DataSet sheet = new DataSet();
			DataTable table = sheet.Tables.Add("Table");
			foreach (string header in headers)
				table.Columns.Add(header, typeof(string));
			foreach (string[] row in rows)
				table.Rows.Add(row.Select(v => v == null ? (object)DBNull.Value : v).ToArray());
			return sheet;
		}

		private static string[] Item(string select, string category, string price, string product_id)
		{
			// Values follow Headers, with vendor, category and cost centre in id:name form; only
			// the select mark, category, price and product number vary.
			return new[] { select, "4:Acme", product_id, "AC-7", category, "Flour", "50 lb", price, "2:Kitchen", null, null, "2:Kitchen", "3:Dry", "4:Acme" };
		}

		private Flash_Importer Open_Importer()
		{
			Flash_Importer form = new Flash_Importer();
			form.Current_Broker_ID = Broker;
			form.Show();
			return form;
		}

		private static void Close(Flash_Importer form)
		{
			// Closing before the wizard's end warns that nothing was imported.
			using (new Dialogs(DialogResult.OK))
				form.Close();
		}

		private static string[][] Shown(Flash_Importer form)
		{
			// dataGrid2 lists the importer's messages, with the kind first and the text second.
			DataTable messages = (DataTable)FormFields.Get<DataGrid>(form, "dataGrid2").DataSource;
			return messages.Rows.Cast<DataRow>().Select(r => new[] { (string)r[0], (string)r[1] }).ToArray();
		}

		private static void Write(ISheet sheet, int at, params object[] cells)
		{
			IRow row = sheet.CreateRow(at);
			// Doubles become numeric cells and strings become text cells; a null leaves the cell
			// missing, as an empty cell in a real workbook would be.
			for (int c = 0; c < cells.Length; c++)
				if (cells[c] is double)
					row.CreateCell(c).SetCellValue((double)cells[c]);
				else if (cells[c] != null)
					row.CreateCell(c).SetCellValue((string)cells[c]);
		}

		// A workbook whose second sheet, "Products", has these headers and rows, saved at file.
		private static void Save_Products_Workbook(string file, string[] headers, params object[][] rows)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			book.CreateSheet("Instructions");
			ISheet sheet = book.CreateSheet("Products");
			Write(sheet, 0, headers);
			for (int r = 0; r < rows.Length; r++)
				Write(sheet, r + 1, rows[r]);
			using (FileStream saved = File.Create(file))
				book.Write(saved);
		}

		[Fact]
		public void Import_products_adds_the_marked_rows_of_the_products_sheet_with_their_portions_prices_and_cost_centres()
		{
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
			int vendor = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Acme')", Broker);
			string dry = Db.Execute("INSERT INTO Storage_Types (Broker_ID, Storage_Name) VALUES (@p0, 'Dry')", Broker) + ":Dry";
			int kitchen = Db.Execute("INSERT INTO Flash_Cost_Centers (Broker_ID, Cost_Center_Name) VALUES (@p0, 'Kitchen')", Broker);
			string file = Path.Combine(Path.GetTempPath(), "products-" + Guid.NewGuid().ToString("N") + ".xls");
			// Rows marked X and x are imported while the unmarked Salt row is not, so the mark
			// matches in either case; only Flour names a cost centre.
			Save_Products_Workbook(file, Headers,
				new object[] { "X", null, "F-100", "AC-7", dry, "Flour", "50 lb", 12.5, kitchen + ":Kitchen" },
				new object[] { null, null, "S-1", "AC-1", dry, "Salt", "1 lb", 1.0 },
				new object[] { "x", null, "S-200", "AC-9", dry, "Sugar", "25 lb", 8.0 });

			Flash_Importer form = Open_Importer();
			try
			{
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					Button next = FormFields.Get<Button>(form, "button2");
					next.PerformClick();
					FormFields.Get<TextBox>(form, "textBox1").Text = file;
					// Five more Next clicks take the wizard from the chosen file through to the
					// import.
					for (int step = 0; step < 5; step++)
						next.PerformClick();
					Assert.Equal("Flash! imported your items, Click Next.", FormFields.Get<Label>(form, "label22").Text);
					Assert.Empty(boxes.Shown);
				}
			}
			finally
			{
				Close(form);
				File.Delete(file);
			}

			// The LEFT JOIN keeps Sugar, which has no cost centre, with an empty last field;
			// prices come back with four decimals.
			Assert.Equal(new[] { "Flour|50 lb|F-100|AC-7|12.5000|" + vendor + "|" + kitchen, "Sugar|25 lb|S-200|AC-9|8.0000|" + vendor + "|" },
				Db.Rows("SELECT bp.Broker_Product_Description, pp.Portion_Description, cp.Product_Obvirex_ID, cp.Vendor_Product_Identification, " +
				"cp.Product_Price, cp.Vendor_ID, cc.Flash_Cost_Center_ID FROM Broker_Product bp " +
				"JOIN Product_Portion pp ON pp.Broker_Product_ID = bp.Broker_Product_ID JOIN Customer_Product cp ON cp.Product_Portion_ID = pp.Product_Portion_ID " +
				"LEFT JOIN Flash_CC_To_CP cc ON cc.Customer_Product_ID = cp.Customer_Product_ID WHERE bp.Broker_ID = @p0 AND cp.Customer_ID = @p1 " +
				"ORDER BY bp.Broker_Product_ID", Broker, customer).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
		}

		[Fact]
		public void A_products_sheet_with_a_wrong_header_or_a_bad_marked_row_is_refused()
		{
			string file = Path.Combine(Path.GetTempPath(), "products-" + Guid.NewGuid().ToString("N") + ".xls");
			Flash_Importer form = Open_Importer();
			try
			{
				// Cloned so that renaming column 3 does not change the shared Headers used later
				// in this test and by the others.
				string[] headers = (string[])Headers.Clone();
				headers[3] = "Vendor Part Number";
				DataSet misnamed = Products_Sheet(headers, Item("X", "3:Dry", "12.50", "F-100"));
				// A header named Vendor Part Number instead of Vendor Part fails the layout check
				// before any row is read.
				Assert.False(form.Validate_DataSet(ref misnamed));

				// Through the wizard, a workbook with that header is refused and the wizard stays on the choice of workbook.
				Save_Products_Workbook(file, headers);
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					Button next = FormFields.Get<Button>(form, "button2");
					next.PerformClick();
					FormFields.Get<TextBox>(form, "textBox1").Text = file;
					next.PerformClick();
					Assert.Contains("The Spreadsheet you provided does not match the format required by Flash!", boxes.Shown);
					// groupBox2 staying visible shows that the wizard did not move past the file
					// page.
					Assert.True(FormFields.Get<GroupBox>(form, "groupBox2").Visible);
				}

				// The first item is valid; the second lacks a category and has the price twelve;
				// the third gives its category as Dry, without an id.
				DataSet bad = Products_Sheet(Headers, Item("X", "3:Dry", "12.50", "F-100"), Item("X", null, "twelve", "F-101"), Item("X", "Dry", "8", "F-102"));
				Assert.True(form.Validate_DataSet(ref bad));
				Assert.False(form.Verify_For_Import(ref bad));
				// Items are numbered by position from 1, and all carry the name Flour; the second
				// item gives two errors, with category before price.
				Assert.Equal(new[] {
					new[] { "Error", "Spreadsheet Item (2) named: Flour does not have a category assigned." },
					new[] { "Error", "Spreadsheet Item (2) price is not formatted correct." },
					new[] { "Error", "Spreadsheet Item (3) named: Flour has a vendor, category or cost center without a numeric id." } }, Shown(form));
			}
			finally
			{
				Close(form);
				File.Delete(file);
			}
		}

		[Fact]
		public void The_discontinued_items_history_is_the_brokers_own_and_made_once()
		{
			Flash_DB_Registration registration = new Flash_DB_Registration();
			int first = registration.Get_Discontinued_Items_ID(Broker);
			// A second call for the same broker answers the same id, so the history is made only
			// once.
			Assert.Equal(first, registration.Get_Discontinued_Items_ID(Broker));
			Assert.Equal(Broker, Convert.ToInt32(Db.Scalar("SELECT Broker_ID FROM Customer_Product_History WHERE Customer_Product_History_ID = @p0", first)));
			// Another broker gets a history of its own.
			Assert.NotEqual(first, registration.Get_Discontinued_Items_ID(Db.Broker("Sheets " + Guid.NewGuid())));
		}

		[Fact]
		public void An_imported_product_joins_its_cost_centre_and_a_product_that_was_not_made_joins_none()
		{
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
			int vendor = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Acme')", Broker);
			int flour = Product(customer, "Flour", "50 lb", vendor, "F-100", "AC-7", 12.5m);
			int center = Db.Execute("INSERT INTO Flash_Cost_Centers (Broker_ID, Cost_Center_Name) VALUES (@p0, 'Kitchen')", Broker);
			Flash_DB_Registration registration = new Flash_DB_Registration();

			registration.Bind_CC_CP(center, flour);
			// A product id of 0 adds no link, so only Flour's row is in Flash_CC_To_CP for the
			// centre.
			registration.Bind_CC_CP(center, 0);

			Assert.Equal(new object[] { flour }, Db.Rows("SELECT Customer_Product_ID FROM Flash_CC_To_CP WHERE Flash_Cost_Center_ID = @p0", center)
				.Rows.Cast<DataRow>().Select(r => r[0]));
		}
	}
}
