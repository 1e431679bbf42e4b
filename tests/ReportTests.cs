/*
 * Drives the report plug-in path end to end: each test instance registers a report under its own
 * HKLM key, seeds a broker's purchase order through Db, and runs Reports_Menu or Order with their
 * dialogs answered. The viewer's text is checked against the seeded values, and printing is
 * checked through the files read under the temp Printer folder. Refusals come from spoiling one
 * registry value or leaving out the data. The importer test checks an xfm package's details and
 * that its setup script runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Flash.Tests
{
	public class ReportTests : IDisposable
	{
		private static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// A fresh GUID per instance keeps each test's report entry apart from the others; Dispose
		/// deletes the whole key tree.
		/// </summary>
		private readonly string Key = "Software\\BriraLio\\Flash\\1.0\\Reports\\" + Guid.NewGuid().ToString().ToUpper();
		private readonly string Title = "PO report " + Guid.NewGuid();

		// The example plug-in, registered as its installer registers it, under a key of its own.
		public ReportTests()
		{
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(Key))
				Register(rk.SetValue, Title);
		}

		/// <summary>
		/// Takes the setter as a delegate, so the constructor can write straight into a RegistryKey
		/// while the Order test writes through RegistrySnapshot.Write, which keeps the old values
		/// for Restore.
		/// </summary>
		private static void Register(Action<string, object> value, string title)
		{
			value("Title", title);
			value("Version", "1.0");
			value("License", PO_Report.Purchase_Order_Report.License);
			value("Install Base", Path.Combine(Here, "PO_Report.rpt"));
			value("Author", "Tests");
			value("Assembly_Path", Path.Combine(Here, "PO_Report.dll"));
			value("Param_Count", "1");
			value("Show_In_Menu", "Yes");
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(Key);
		}

		// A broker with one purchase order of one vendor for its own customer, with one line.
		public static int Broker_With_PO(string name, string po)
		{
			// Each insert's returned id feeds the next, chaining broker, customer, ship-to
			// address, order, vendor, product, portion and priced item into one purchase order
			// with one vendor line.
			int broker = Db.Broker(name);
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, @p1)", broker, name);
			int address = Db.Execute("INSERT INTO Address (Address_Street_Number, Address_Street_Name, Address_City) VALUES (12, 'Dock Road', 'Leeds')");
			int ship = Db.Execute("INSERT INTO Customer_Ship_To_Address (Customer_ID, Address_ID) VALUES (@p0, @p1)", customer, address);
			int order = Db.Execute("INSERT INTO Customer_Invoice_Object (Broker_ID, Customer_ID) VALUES (@p0, @p1)", broker, customer);
			int vendor = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Fresh Farms')", broker);
			int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, 'Butter')", broker);
			int portion = Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, '250 g')", product);
			int item = Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Portion_ID, Vendor_Product_Identification, Product_Cost, Vendor_ID) VALUES (@p0, @p1, 'FF-7', 1.25, @p2)", customer, portion, vendor);
			int id = Db.Execute("INSERT INTO PO (Broker_ID, Customer_Invoice_Object_ID, PO_Number, Customer_Ship_To_Address_ID) VALUES (@p0, @p1, @p2, @p3)", broker, order, po, ship);
			int vendor_po = Db.Execute("INSERT INTO Vendor_PO (PO_ID, Vendor_ID) VALUES (@p0, @p1)", id, vendor);
			// The line is 4 at 1.25, which is where the menu test's expected 5.0000 comes from.
			Db.Execute("INSERT INTO Vendor_PO_Item (Vendor_PO_ID, Customer_Product_ID, Vendor_PO_Item_Quantity, Vendor_PO_Item_Cost) VALUES (@p0, @p1, 4, 1.25)", vendor_po, item);
			return broker;
		}

		// Opens Reports_Menu for the broker as the main window does, picks this test's report and runs it.
		private Reports_Menu Run(int broker)
		{
			Reports_Menu menu = new Reports_Menu();
			menu.CurrentBrokerID = broker;
			menu.Show();
			ComboBox reports = FormFields.Get<ComboBox>(menu, "comboBox1");
			// FindStringExact answers -1 when the title is not listed, which leaves nothing
			// selected before button3 runs.
			reports.SelectedIndex = reports.FindStringExact(Title);
			FormFields.Get<Button>(menu, "button3").PerformClick();
			return menu;
		}

		[Fact]
		public void Menu_runs_the_registered_report_with_the_brokers_purchase_order_and_prints_it()
		{
			string name = "Report " + Guid.NewGuid();
			string po = "PO-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			int broker = Broker_With_PO(name, po);
			// Printing is read back from this file, so the test relies on the print path writing
			// the page text there.
			string printer = Path.Combine(Path.GetTempPath(), "Printer", "Default.txt");

			using (Dialogs boxes = new Dialogs(DialogResult.OK))
			using (Reports_Menu menu = Run(broker))
			{
				Assert.Empty(boxes.Shown);
				CrystalReportViewer viewer = FormFields.Get<CrystalReportViewer>(menu, "crystalReportViewer1");
				Assert.IsType<ReportDocument>(viewer.ReportSource);
				string shown = viewer.Controls[0].Text;
				foreach (string part in new[] { "Purchase Order", "Broker: " + name, po, "Fresh Farms", "12 Dock Road, Leeds", "Butter, 250 g", "FF-7", "5.0000" })
					Assert.Contains(part, shown);

				FormFields.Get<Button>(menu, "button1").PerformClick();
				// Line breaks are normalised to the host's newline before the preview text is
				// looked for in what was printed.
				Assert.Contains(shown.Replace("\r\n", Environment.NewLine), File.ReadAllText(printer));
			}
		}

		// What the printer has been given so far.
		private static string Printed()
		{
			string folder = Path.Combine(Path.GetTempPath(), "Printer");
			return Directory.Exists(folder) ? string.Concat(Directory.GetFiles(folder).Select(File.ReadAllText)) : "";
		}

		[Fact]
		public void Order_previews_the_clicked_purchase_order_and_prints_each_one()
		{
			OrderTests.Shop shop = new OrderTests.Shop();
			Flash_Utils.Flash_DB_Registration registration = new Flash_Utils.Flash_DB_Registration();
			registration.Add_To_Holding(shop.Broker, shop.Product_A, 3);
			registration.Add_To_Holding(shop.Broker, shop.Product_B, 4);
			// Order looks its purchase order report up under this fixed key rather than under Key,
			// so the entry goes in through a snapshot, and Restore in finally puts the earlier
			// values back.
			RegistrySnapshot saved = new RegistrySnapshot("Software\\BriraLio\\Flash\\1.0\\Reports\\6D6828C8-0133-415A-B9FB-DFC34D351393");
			Register(saved.Write, "Purchase Order");
			// Print and Print all ask for the printer first; this answers that dialog.
			Timer printer = new Timer();
			printer.Interval = 50;
			// Every 50 ms, visible forms whose type comes from the Windows Forms assembly itself,
			// such as the print dialog, are closed with OK; the application's own forms are left
			// alone.
			printer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Visible && f.GetType().Assembly == typeof(Form).Assembly)
						f.DialogResult = DialogResult.OK;
			};
			printer.Start();
			try
			{
				using (Dialogs boxes = new Dialogs(DialogResult.No))
				using (Order form = shop.Open_Order())
				{
					FormFields.Get<Button>(form, "button2").PerformClick();
					DataGrid pos = FormFields.Get<DataGrid>(form, "dataGrid3");
					// Row 1, column 0 is the second purchase order; the click lands 2 pixels
					// inside its cell.
					Rectangle second = pos.GetCellBounds(1, 0);
					MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, second.X + 2, second.Y + 2, 0);
					// DataGrid offers no public cell click, so its protected mouse handlers are
					// invoked through reflection, down then up.
					foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
						typeof(DataGrid).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pos, new object[] { click });
					string shown = FormFields.Get<CrystalReportViewer>(form, "crystalReportViewer1").Controls[0].Text;
					Assert.Contains("42-2", shown);
					Assert.Contains("Dairy", shown);
					Assert.DoesNotContain("42-1", shown);

					string before = Printed();
					FormFields.Get<Button>(form, "button5").PerformClick();
					// Only the text added by button5 counts, taken after the length that was
					// already printed.
					string printed = Printed().Substring(before.Length);
					Assert.Equal(2, printed.Count(c => c == '\f'));
					// (?s) lets . cross line breaks, so this checks that 42-1 with its vendor and
					// item comes before a form feed and 42-2 with its own comes after it.
					Assert.Matches("(?s)42-1.*Farm.*Apples.*\f.*42-2.*Dairy.*Butter", printed);
					Assert.Single(boxes.Shown);
				}
			}
			finally
			{
				printer.Dispose();
				saved.Restore();
			}
		}

		[Theory]
		[InlineData("licence", "Your license is not valid for the report")]
		[InlineData("data", "data required to run it is missing.\r\n\r\nThe missing Data is as follows:\r\nA purchase order of the broker")]
		[InlineData("assembly", "Your report .dll file is corrupt")]
		public void Menu_refuses_a_report_whose_licence_data_or_assembly_is_missing(string missing, string message)
		{
			// For data the broker has no purchase order, so the report's data check fails; the
			// other cases have full data, so only the spoiled registry value can cause the
			// refusal.
			int broker = missing == "data" ? Db.Broker("No PO " + Guid.NewGuid()) : Broker_With_PO("Refused " + Guid.NewGuid(), "PO-1");
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(Key))
			{
				if (missing == "licence")
					rk.SetValue("License", "PO-REPORT-OTHER");
				if (missing == "assembly")
					rk.SetValue("Assembly_Path", Path.Combine(Here, "Missing_Report.dll"));
			}

			using (Dialogs boxes = new Dialogs(DialogResult.OK))
			using (Reports_Menu menu = Run(broker))
			{
				Assert.Contains(message, Assert.Single(boxes.Shown));
				Assert.Null(FormFields.Get<CrystalReportViewer>(menu, "crystalReportViewer1").ReportSource);
			}
		}

		[Fact]
		public void Importer_shows_the_module_of_an_xfm_package_and_starts_its_installer()
		{
			string folder = Path.Combine(Path.GetTempPath(), "xfm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string installed = Path.Combine(folder, "installed");
			File.WriteAllText(Path.Combine(folder, "setup.sh"), "#!/bin/sh\ntouch '" + installed + "'\n");
			// The setup file is a shell script made executable with chmod, so this test needs a
			// Unix-like host.
			Process.Start("chmod", "+x " + Path.Combine(folder, "setup.sh")).WaitForExit();
			string package = Path.Combine(folder, "sales.xfm");
			File.WriteAllText(package,
				"<Flash_Module><Module><ID>1</ID><Type>Report</Type><Description>Sales by week</Description>" +
				"<Setup>/setup.sh</Setup><Version>1.0</Version><Name>Weekly Sales</Name></Module>" +
				"<Provider><Name>Report House</Name><Phone>555-0100</Phone><Email>info@example.com</Email></Provider></Flash_Module>");

			using (Dialogs boxes = new Dialogs(DialogResult.Yes))
			using (Report_Importer importer = new Report_Importer())
			{
				importer.Show();
				FormFields.Get<TextBox>(importer, "textBox1").Text = package;
				FormFields.Get<Button>(importer, "button2").PerformClick();

				string shown = Assert.Single(boxes.Shown);
				foreach (string part in new[] { "Weekly Sales", "Sales by week", "Report House", "555-0100", "info@example.com" })
					Assert.Contains(part, shown);
			}
			// The installer runs apart from the test, so the marker file is polled up to 50 times
			// at 100 ms, five seconds in all.
			for (int i = 0; i < 50 && !File.Exists(installed); i++)
				System.Threading.Thread.Sleep(100);
			Assert.True(File.Exists(installed));
			Directory.Delete(folder, true);
		}
	}
}
