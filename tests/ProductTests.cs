/*
 * Drives the Update_Product, New_Vendor and New_Archive forms through their controls against a
 * fresh broker and checks what they write. The constructor builds a temporary install tree holding
 * a vendor folder template and points the settings registry key at it, with the SQL settings
 * blanked; Dispose restores the key and deletes the tree. The update tests archive a product in
 * use and move its cost centre and template links to the replacement. The vendor and history tests
 * also cover the message shown when the name is blank.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Flash_Utils;
using Xunit;

namespace Flash.Tests
{
	// Update_Product, New_Vendor and New_Archive, driven as a user drives them: fields typed, Save.
	public class ProductTests : IDisposable
	{
		private readonly string Root = Path.Combine(Path.GetTempPath(), "flash-products-" + Guid.NewGuid().ToString("N"));
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\MMS_PLUS\\Settings");
		/// <summary>
		/// As a field initialiser, this gives each test its own broker, since xUnit builds a new
		/// class instance for every test.
		/// </summary>
		private readonly int Broker = Db.Broker("Products " + Guid.NewGuid());

		public ProductTests()
		{
			string template = Path.Combine(Root, "install", "Resources", "Templates", "Vendor");
			Directory.CreateDirectory(template);
			File.WriteAllText(Path.Combine(template, "readme.txt"), "vendor template");
			foreach (string name in new string[] { "SQL_Server_User_ID", "SQL_Server_Password", "SQL_Connect_String" })
				Saved.Write(name, "");
			Saved.Write("Install_Directory", Path.Combine(Root, "install"));
			// The trailing separator is kept as written, and the vendor test looks for folders
			// under Root/storage.
			Saved.Write("Storage_Directory", Path.Combine(Root, "storage") + Path.DirectorySeparatorChar);
		}

		public void Dispose()
		{
			Saved.Restore();
			// Deletes the template and any vendor folder the tests made.
			Directory.Delete(Root, true);
		}

		private static int Int(string sql, params object[] values)
		{
			return Convert.ToInt32(Db.Scalar(sql, values));
		}

		// A current product of the broker's own customer, in a cost centre and an order template, with a
		// history to archive it under; answers the product, the history, the cost centre and the template.
		private int[] Product_In_Use(int vendor)
		{
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
			int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, 'Flour')", Broker);
			int portion = Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, '50 lb')", product);
			// Cost and price are both 12.5, the value the form shows before a test changes it.
			int old = Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification, " +
				"Product_Cost, Product_Price, Vendor_ID) VALUES (@p0, 'F-100', @p1, 'AC-7', 12.5, 12.5, @p2)", customer, portion, vendor);
			int history = Db.Execute("INSERT INTO Customer_Product_History (Broker_ID, History_Title) VALUES (@p0, 'Spring')", Broker);
			int center = Db.Execute("INSERT INTO Flash_Cost_Centers (Broker_ID, Cost_Center_Name) VALUES (@p0, 'Kitchen')", Broker);
			Db.Execute("INSERT INTO Flash_CC_To_CP (Flash_Cost_Center_ID, Customer_Product_ID) VALUES (@p0, @p1)", center, old);
			int template = Db.Execute("INSERT INTO Order_Templates (Broker_ID, Order_Template_Name) VALUES (@p0, 'Weekly')", Broker);
			Db.Execute("INSERT INTO Order_Template_Items (Order_Template_ID, Customer_Product_ID, Qty) VALUES (@p0, @p1, 3)", template, old);
			// Index 4 is the customer, which the forms need to open the product.
			return new[] { old, history, center, template, customer };
		}

		private Update_Product Open_Update(int customer, int product)
		{
			Update_Product form = new Update_Product();
			form.Current_Broker_ID = Broker;
			form.Current_Customer_ID = customer;
			form.Current_Product_ID = product;
			form.Show();
			return form;
		}

		private int Vendor(string name)
		{
			return Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, @p1)", Broker, name);
		}

		[Fact]
		public void Update_archives_the_product_and_its_replacement_at_the_new_price_keeps_its_links()
		{
			int acme = Vendor("Acme"), baker = Vendor("Baker");
			int[] ids = Product_In_Use(acme);
			Update_Product form = Open_Update(ids[4], ids[0]);
			try
			{
				// The form loads the product's Obvirex id, vendor code, description and portion
				// into these boxes.
				Assert.Equal(new[] { "F-100", "AC-7", "Flour", "50 lb" },
					new[] { "textBox30", "textBox43", "textBox32", "textBox31" }.Select(t => FormFields.Get<TextBox>(form, t).Text));
				Assert.Equal(12.5m, Convert.ToDecimal(FormFields.Get<TextBox>(form, "textBox29").Text));
				Assert.Equal(acme, Convert.ToInt32(FormFields.Get<ComboBox>(form, "comboBox7").SelectedValue));

				// Sets a new price, a new vendor and the history to archive the old row under.
				FormFields.Get<TextBox>(form, "textBox29").Text = "13.25";
				FormFields.Get<ComboBox>(form, "comboBox7").SelectedValue = baker;
				FormFields.Get<ComboBox>(form, "comboBox1").SelectedValue = ids[1];
				// Save shows one confirmation, answered OK, and hides the form.
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					FormFields.Get<Button>(form, "button1").PerformClick();
					Assert.Equal(new[] { "Your change has been made." }, boxes.Shown);
				}
				Assert.False(form.Visible);
			}
			finally
			{
				form.Close();
			}

			// The old row is kept, now tagged with the chosen history.
			Assert.Equal(ids[1], Int("SELECT Customer_Product_History_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", ids[0]));
			// Its replacement is the customer's one row with no history.
			int now = Int("SELECT Customer_Product_ID FROM Customer_Product WHERE Customer_ID = @p0 AND Customer_Product_History_ID IS NULL", ids[4]);
			Assert.Equal(13.25m, Convert.ToDecimal(Db.Scalar("SELECT Product_Price FROM Customer_Product WHERE Customer_Product_ID = @p0", now)));
			Assert.Equal(baker, Int("SELECT Vendor_ID FROM Customer_Product WHERE Customer_Product_ID = @p0 AND Product_Obvirex_ID = 'F-100'", now));
			// The cost centre and template links follow the product to the new row.
			Assert.Equal(now, Int("SELECT Customer_Product_ID FROM Flash_CC_To_CP WHERE Flash_Cost_Center_ID = @p0", ids[2]));
			Assert.Equal(now, Int("SELECT Customer_Product_ID FROM Order_Template_Items WHERE Order_Template_ID = @p0", ids[3]));
		}

		[Fact]
		public void A_price_that_is_not_a_number_is_refused_and_nothing_is_archived()
		{
			int[] ids = Product_In_Use(Vendor("Acme"));
			Update_Product form = Open_Update(ids[4], ids[0]);
			try
			{
				// A price that does not parse stops Save before anything is written.
				FormFields.Get<TextBox>(form, "textBox29").Text = "twelve";
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					FormFields.Get<Button>(form, "button1").PerformClick();
					Assert.Equal(new[] { "Price is not a number.\r\n" }, boxes.Shown);
				}
				Assert.True(form.Visible);
			}
			finally
			{
				form.Close();
			}
			// The old row stays current and no replacement was added.
			Assert.Equal(DBNull.Value, Db.Scalar("SELECT Customer_Product_History_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", ids[0]));
			Assert.Equal(1, Int("SELECT COUNT(*) FROM Customer_Product WHERE Customer_ID = @p0", ids[4]));
		}

		[Fact]
		public void Remaps_to_a_product_that_is_not_there_leave_the_links_where_they_are()
		{
			int[] ids = Product_In_Use(Vendor("Acme"));
			Flash_DB_Registration registration = new Flash_DB_Registration();

			// Both remaps target id 0, which names no product, so both links must stay on the
			// original.
			registration.Remap_Cost_Center_Association(0, ids[0]);
			registration.Remap_Item_Templates(0, ids[0]);

			Assert.Equal(ids[0], Int("SELECT Customer_Product_ID FROM Flash_CC_To_CP WHERE Flash_Cost_Center_ID = @p0", ids[2]));
			Assert.Equal(ids[0], Int("SELECT Customer_Product_ID FROM Order_Template_Items WHERE Order_Template_ID = @p0", ids[3]));
		}

		[Fact]
		public void New_vendor_gets_its_terms_address_fax_contact_and_folder_and_joins_the_list()
		{
			int terms = Db.Execute("INSERT INTO Terms (Broker_ID, Term_Short_Name) VALUES (@p0, 'Net 30')", Broker);
			string name = "Vendor " + Guid.NewGuid();
			New_Vendor form = new New_Vendor();
			form.Current_Broker_ID = Broker;
			form.Show();
			try
			{
				FormFields.Get<TextBox>(form, "textBox15").Text = name;
				// Yes answers the create-another question, so the form stays open and clears its
				// name box.
				using (Dialogs boxes = new Dialogs(DialogResult.Yes))
				{
					FormFields.Get<Button>(form, "button13").PerformClick();
					Assert.Equal(new[] { "Your Vendor was saved successfully, Would you like to create another?" }, boxes.Shown);
				}
				Assert.Equal("", FormFields.Get<TextBox>(form, "textBox15").Text);
				// Column 1 of the vendor list holds names, and the new vendor joins it.
				Assert.Contains(name, FormFields.Get<ListBox>(form, "listBox3").Items.Cast<DataRowView>().Select(r => r[1]));
			}
			finally
			{
				form.Close();
			}

			int vendor = Int("SELECT Vendor_ID FROM Vendor WHERE Broker_ID = @p0 AND Vendor_Name = @p1", Broker, name);
			// The broker's only terms row, Net 30, is linked to the new vendor.
			Assert.Equal(terms, Int("SELECT Term_ID FROM Vendor_Terms WHERE Vendor_ID = @p0", vendor));
			// Save also creates a default address, fax number and contact phone with these fixed
			// titles.
			Assert.Equal("VENDOR ADDRESSX", Db.Scalar("SELECT a.Address_Title FROM Vendor_Address l JOIN Address a ON a.Address_ID = l.Address_ID WHERE l.Vendor_ID = @p0", vendor));
			Assert.Equal("VENDOR_FAX", Db.Scalar("SELECT p.Phone_Title FROM Vendor_Fax_Number l JOIN Phone_Number p ON p.Phone_Number_ID = l.Phone_Number_ID WHERE l.Vendor_ID = @p0", vendor));
			Assert.Equal("Primary Phone NumberX", Db.Scalar("SELECT p.Phone_Title FROM Vendor_Contact l JOIN Contact_Primary_Phone_Number c ON c.Contact_ID = l.Contact_ID " +
				"JOIN Phone_Number p ON p.Phone_Number_ID = c.Phone_Number_ID WHERE l.Vendor_ID = @p0", vendor));
			// The vendor's folder name is stored on its row, relative to the storage directory.
			string folder = Path.Combine(Root, "storage", (string)Db.Scalar("SELECT Vendor_File_System_Dir FROM Vendor WHERE Vendor_ID = @p0", vendor));
			// The folder holds a copy of the template's readme.
			Assert.Equal("vendor template", File.ReadAllText(Path.Combine(folder, "readme.txt")));
		}

		[Fact]
		public void A_vendor_without_a_name_is_refused()
		{
			Db.Execute("INSERT INTO Terms (Broker_ID, Term_Short_Name) VALUES (@p0, 'Net 30')", Broker);
			New_Vendor form = new New_Vendor();
			form.Current_Broker_ID = Broker;
			form.Show();
			try
			{
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					FormFields.Get<Button>(form, "button13").PerformClick();
					Assert.Equal(new[] { "Vendor Name is Blank.\r\n" }, boxes.Shown);
				}
				Assert.True(form.Visible);
			}
			finally
			{
				form.Close();
			}
			// No vendor row exists for the broker after the refusal.
			Assert.Equal(0, Int("SELECT COUNT(*) FROM Vendor WHERE Broker_ID = @p0", Broker));
		}

		[Fact]
		public void New_history_from_Update_Product_is_offered_in_its_list()
		{
			int[] ids = Product_In_Use(Vendor("Acme"));
			string title = "Prices " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Update_Product form = Open_Update(ids[4], ids[0]);
			// button3 opens New_Archive, and the test expects the click to return only once that
			// form is done. A timer on the message loop therefore fills in the title and saves it.
			Timer fill = new Timer();
			fill.Interval = 50;
			fill.Tick += delegate
			{
				// The list is copied first, since saving closes the found form while the list is
				// being walked.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f is New_Archive && f.Visible)
					{
						// The timer is stopped before acting, so the form is filled and saved
						// once.
						fill.Stop();
						FormFields.Get<TextBox>(f, "textBox32").Text = title;
						FormFields.Get<Button>(f, "button1").PerformClick();
					}
			};
			try
			{
				fill.Start();
				FormFields.Get<Button>(form, "button3").PerformClick();
				// The list now holds the existing history and then the new one.
				Assert.Equal(new object[] { "Spring", title },
					FormFields.Get<ComboBox>(form, "comboBox1").Items.Cast<DataRowView>().Select(r => r[1]).ToArray());
				// The Update_Product form is enabled once the click returns.
				Assert.True(form.Enabled);
			}
			finally
			{
				fill.Dispose();
				form.Close();
			}
		}

		[Fact]
		public void A_history_without_a_name_is_refused()
		{
			New_Archive form = new New_Archive();
			form.Current_Broker_ID = Broker;
			form.Show();
			try
			{
				using (Dialogs boxes = new Dialogs(DialogResult.OK))
				{
					FormFields.Get<Button>(form, "button1").PerformClick();
					Assert.Equal(new[] { "You must provide a name for this archive." }, boxes.Shown);
				}
				Assert.True(form.Visible);
			}
			finally
			{
				form.Close();
			}
			// Nothing was saved, so the broker has no histories.
			Assert.Equal(0, new Flash_DB_Registration().Get_Customer_Product_Histories(Broker).Rows.Count);
		}
	}
}
