/*
 * Drives the customer maker and customer selector against the live PPDB database and checks their
 * rows by reading the tables back. Each test instance makes its own broker and its own temp folder
 * tree with a customer template, and points the MMS_PLUS storage and install settings at that
 * tree. Dispose then puts the saved settings back and deletes the tree. Private helpers insert the
 * rows a test needs straight through Db. Each test calls the library, then reads the written
 * columns joined with CONCAT_WS into one pipe-separated string and compares it with the values
 * passed in.
 */
using System;
using System.Data;
using System.IO;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Customer;
using PPDB_DAL.Makers;
using PPDB_DAL.Selectors;
using PPDB_DAL.Structs.Insert_Return_Objects.Customer;
using PPDB_DAL.Structs.Select_Return_Objects.Customer;
using PPDB_DAL.Structs.Select_Return_Objects.Misc;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL's customer jobs, called as a program that uses the library calls them. The customer
	// maker reads the storage and install folders from the MMS_PLUS registry key when it is made.
	public class CustomerTests : IDisposable
	{
		/// <summary>
		/// A new folder name for each test instance, under the system temp path. The constructor
		/// builds the template inside it, and Dispose deletes it with everything below.
		/// </summary>
		private readonly string Root = Path.Combine(Path.GetTempPath(), "flash-customer-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Every settings write in this class goes through this object, and Dispose calls Restore
		/// on it, so the values written here last only as long as the test.
		/// </summary>
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\MMS_PLUS\\Settings");
		/// <summary>
		/// Field initializers run before the constructor, so each test already has a fresh broker
		/// named with a GUID. Lists keyed by broker, such as Get_Customers, therefore hold only
		/// this test's rows.
		/// </summary>
		private readonly int Broker = Db.Broker("Customers " + Guid.NewGuid());

		public CustomerTests()
		{
			// The tree is Root\install\Resources\Templates\Customer, and Install_Directory points
			// at Root\install below. The readme written here is what the first test later finds,
			// with the same text, inside the new customer's storage folder.
			string template = Path.Combine(Root, "install", "Resources", "Templates", "Customer");
			Directory.CreateDirectory(template);
			File.WriteAllText(Path.Combine(template, "readme.txt"), "customer template");
			// Sets the three SQL connection settings to empty strings for the length of the test.
			// The previous values come back through Restore.
			foreach (string name in new string[] { "SQL_Server_User_ID", "SQL_Server_Password", "SQL_Connect_String" })
				Saved.Write(name, "");
			// Customer folders appear under Root\storage, joined with the Customer_File_System_Dir
			// column, as the first test reads them back.
			Saved.Write("Storage_Directory", Path.Combine(Root, "storage") + Path.DirectorySeparatorChar);
			// The last test overwrites this value with a folder that holds no template, so that
			// the folder step fails.
			Saved.Write("Install_Directory", Path.Combine(Root, "install"));
		}

		public void Dispose()
		{
			// Restores the settings before deleting the folder tree, so the saved values come back
			// even if the delete throws.
			Saved.Restore();
			Directory.Delete(Root, true);
		}

		/// <summary>
		/// Inserts a tax centre for this test's broker and returns its new id. Customer() and the
		/// maker calls use that id as a tax rate value.
		/// </summary>
		private int Tax_Center()
		{
			return Db.Execute("INSERT INTO Tax_Centers (Broker_ID, Tax_Center_Name, Tax_Center_Percentage) VALUES (@p0, 'State', '6.5')", Broker);
		}

		/// <summary>
		/// Inserts a 30-day term with the given short name for this broker and returns its id.
		/// </summary>
		private int Term(string name)
		{
			return Db.Execute("INSERT INTO Terms (Broker_ID, Term_Short_Name, Term_Days) VALUES (@p0, @p1, 30)", Broker, name);
		}

		private int Customer()
		{
			int tax = Tax_Center();
			return Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name, Customer_File_System_Dir, Customer_Tax_Rate_1, Customer_Tax_Rate_2, "
				+ "Customer_Tax_Rate_3, Customer_Tax_Rate_4, Customer_Tax_Rate_5) VALUES (@p0, @p1, @p2, @p3, @p3, @p3, @p3, @p3)",
				Broker, "Customer " + Guid.NewGuid(), Guid.NewGuid().ToString(), tax);
		}

		/// <summary>
		/// Fails the test unless the table holds exactly one row, whether it holds zero or several,
		/// then returns that row.
		/// </summary>
		private static DataRow Only(DataTable table)
		{
			Assert.Equal(1, table.Rows.Count);
			return table.Rows[0];
		}

		/// <summary>
		/// Convert.ToString gives "" for null or DBNull, so a missing row fails the test's string
		/// comparison instead of throwing here.
		/// </summary>
		private static string Text(string sql, params object[] values)
		{
			return Convert.ToString(Db.Scalar(sql, values));
		}

		/// <summary>
		/// Make the customer, a billing address, a shipping address and a contact; then set the
		/// primary address to the billing address, and read every row back.
		/// </summary>
		[Fact]
		public void Customer_is_made_with_its_folder_addresses_primary_address_and_contact()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			int tax = Tax_Center();
			int customer = 0;

			// The new Customer_ID comes back both through the ref argument and in the returned
			// structure; the asserts below check that the two agree.
			Create_Customer_Return_Structure made = maker.Construct_Customer(Broker, "Harbor Grill", ref customer, tax);
			Create_Customer_Billing_Return_Structure bill = maker.Construct_Customer_Billing_Address(customer, 12, "Main Street", "Suite 4", "Springfield", "IL", 62701, 1234, "USA", "Back door", "Head office");
			Create_Customer_Shipping_Address_Return_Structure ship = maker.Construct_Customer_Shipping_Address(customer, 3, "Dock Road", "", "Springfield", "IL", 62702, 0, "USA", "", "Kitchen");
			// Takes the Customer_Bill_To_Address id, not the Address_ID. The Customer row's
			// Customer_Primary_Bill_To_Address_ID is then compared with that id.
			maker.Update_Customer_Primary_Address(customer, bill.Customer_Bill_To_Address);
			Create_Customer_Contact_Return_Structure contact = maker.Construct_Customer_Contact(customer, "Maria", "J", "Lopez", "Ms.", "", "maria@grill.example", "Chef");

			Assert.True(customer > 0);
			Assert.Equal(customer, made.Customer_ID);
			string folder = Text("SELECT Customer_File_System_Dir FROM Customer WHERE Customer_ID = @p0", customer);
			// The folder name is read from the row itself, then joined with Root\storage to find
			// the copied template file.
			Assert.Equal("customer template", File.ReadAllText(Path.Combine(Root, "storage", folder, "readme.txt")));
			// The tax centre id is expected in all five rate slots. With tax 7, for example, the
			// middle of the string reads 7|7|7|7|7, followed by the primary bill-to id.
			Assert.Equal(string.Join("|", Broker, "Harbor Grill", tax, tax, tax, tax, tax, bill.Customer_Bill_To_Address),
				Text("SELECT CONCAT_WS('|', Broker_ID, Customer_Name, Customer_Tax_Rate_1, Customer_Tax_Rate_2, Customer_Tax_Rate_3, Customer_Tax_Rate_4, "
					+ "Customer_Tax_Rate_5, Customer_Primary_Bill_To_Address_ID) FROM Customer WHERE Customer_ID = @p0", customer));
			// Checks the link row's customer, the address row behind it, and the stored post code,
			// sub code, country and title. The street number, city, state and note are not part of
			// this string.
			Assert.Equal(string.Join("|", customer, bill.Address_ID, "Main Street", "Suite 4", 62701, 1234, "USA", "Head office"),
				Text("SELECT CONCAT_WS('|', b.Customer_ID, a.Address_ID, a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_Post_Code, "
					+ "a.Address_Post_Sub_Code, a.Address_Country, a.Address_Title) FROM Customer_Bill_To_Address b JOIN Address a ON a.Address_ID = b.Address_ID "
					+ "WHERE b.Customer_Bill_To_Address_ID = @p0", bill.Customer_Bill_To_Address));
			// Filters on both returned ids, so a link row that points at some other address gives
			// "" and the test fails.
			Assert.Equal(customer + "|Dock Road", Text("SELECT CONCAT_WS('|', s.Customer_ID, a.Address_Street_Name) FROM Customer_Ship_To_Address s "
				+ "JOIN Address a ON a.Address_ID = s.Address_ID WHERE s.Customer_Ship_To_Address_ID = @p0 AND a.Address_ID = @p1", ship.Customer_Shipp_Address, ship.Address_ID));
			// Follows the link row to Contact and then to Person. Person holds the name parts and
			// title; Contact holds the email and position.
			Assert.Equal(string.Join("|", customer, contact.Contact_ID, contact.Person_ID, "Maria", "J", "Lopez", "Ms.", "maria@grill.example", "Chef"),
				Text("SELECT CONCAT_WS('|', cc.Customer_ID, c.Contact_ID, p.Person_ID, p.Person_First_Name, p.Person_Middle_Name, p.Person_Last_Name, p.Person_Title, "
					+ "c.Contact_Email_Address, c.Contact_Position) FROM Customer_Contact cc JOIN Contact c ON c.Contact_ID = cc.Contact_ID "
					+ "JOIN Person p ON p.Person_ID = c.Person_ID WHERE cc.Customer_Contact_ID = @p0", contact.Customer_Contact_ID));
		}

		/// <summary>
		/// Attach a term, switch it to another term, set one tax slot and set the alias; then check
		/// that only those columns changed.
		/// </summary>
		[Fact]
		public void Terms_a_tax_slot_and_the_QuickBooks_alias_are_changed()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			int customer = Customer();
			int first = Term("Net 30"), second = Term("Net 10");
			int tax = Tax_Center();
			// Customer() filled every slot with one tax centre; this value is the expectation for
			// the slots that must stay unchanged.
			int before = Convert.ToInt32(Db.Scalar("SELECT Customer_Tax_Rate_1 FROM Customer WHERE Customer_ID = @p0", customer));

			Create_Customer_Terms_Return_Structure terms = maker.Construct_Customer_Terms(customer, first);
			// The asserts below read the row whose id Construct_Customer_Terms returned, and
			// expect its Term_ID to be the second term. So the update changes that same row and
			// does not add a new one.
			maker.Update_Customer_Terms(customer, second);
			// Only Tax_Rate_3 is expected to take the new tax centre; slots 1, 2, 4 and 5 must
			// still hold the earlier value.
			maker.Update_Customer_Tax_Center(customer, tax, Customer_Tax_Rate_Positions.Tax_Rate_3);
			maker.Update_Customer_QuickBooks_Alias(customer, "HARBOR:GRILL");

			Assert.Equal(customer + "|" + second, Text("SELECT CONCAT_WS('|', Customer_ID, Term_ID) FROM Customer_Terms WHERE Customer_Term_ID = @p0", terms.Terms_ID));
			Assert.Equal(string.Join("|", before, before, tax, before, before, "HARBOR:GRILL"),
				Text("SELECT CONCAT_WS('|', Customer_Tax_Rate_1, Customer_Tax_Rate_2, Customer_Tax_Rate_3, Customer_Tax_Rate_4, Customer_Tax_Rate_5, "
					+ "Customer_QuickBooks_Alias) FROM Customer WHERE Customer_ID = @p0", customer));
		}

		[Fact]
		public void Groups_and_types_are_made_and_the_customer_put_into_them()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			int customer = Customer();

			// Groups and types belong to the broker; the link rows that follow belong to the
			// customer.
			Create_Customer_Group_Return_Structure group = maker.Construct_Customer_Group(Broker, "Restaurants", "Sit-down restaurants");
			Create_Customer_Type_Return_Structure type = maker.Construct_Customer_Type(Broker, "Weekly", "Orders every week");
			Create_Customer_Into_Group_Return_Structure into_group = maker.Construct_Customer_Into_Group(customer, group.Customer_Group_ID);
			Create_Customer_Into_Type_Return_Structure into_type = maker.Construct_Customer_Into_Type(customer, type.Customer_Type_ID);

			Assert.Equal(Broker + "|Restaurants|Sit-down restaurants", Text("SELECT CONCAT_WS('|', Broker_ID, Customer_Group_Name, Customer_Group_Description) "
				+ "FROM Customer_Group WHERE Customer_Group_ID = @p0", group.Customer_Group_ID));
			Assert.Equal(Broker + "|Weekly|Orders every week", Text("SELECT CONCAT_WS('|', Broker_ID, Customer_Type_Name, Customer_Type_Description) "
				+ "FROM Customer_Type WHERE Customer_Type_ID = @p0", type.Customer_Type_ID));
			// Each link row is found by the id the maker returned, and must hold this customer and
			// the group or type made above.
			Assert.Equal(customer + "|" + group.Customer_Group_ID, Text("SELECT CONCAT_WS('|', Customer_ID, Customer_Group_ID) FROM Customer_Customer_Group "
				+ "WHERE Customer_Customer_Group_ID = @p0", into_group.Customer_Into_Group_ID));
			Assert.Equal(customer + "|" + type.Customer_Type_ID, Text("SELECT CONCAT_WS('|', Customer_ID, Customer_Type_ID) FROM Customer_Customer_Type "
				+ "WHERE Customer_Customer_Type_ID = @p0", into_type.Customer_Into_Type_ID));
		}

		/// <summary>
		/// Builds a customer with a term, addresses, a contact and products, then checks that each
		/// selector reads back what was written.
		/// </summary>
		[Fact]
		public void Customer_root_data_terms_addresses_contacts_and_products_are_read()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			Select_Customer_Objects select = new Select_Customer_Objects();
			int customer = Customer();
			int term = Term("COD");
			maker.Construct_Customer_Terms(customer, term);
			Create_Customer_Billing_Return_Structure bill = maker.Construct_Customer_Billing_Address(customer, 7, "Oak Lane", "B", "Salem", "OR", 97301, 12, "USA", "Ring", "Office");
			Create_Customer_Shipping_Address_Return_Structure ship = maker.Construct_Customer_Shipping_Address(customer, 9, "Elm Road", "", "Salem", "OR", 97302, 0, "USA", "", "Store");
			maker.Construct_Customer_Contact(customer, "Tom", "", "Reed", "Mr.", "", "tom@example.org", "Buyer");
			int vendor = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Sysco')", Broker);
			int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, 'Green beans')", Broker);
			int portion = Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, '6/10 can')", product);
			// The product the selector should list: it has a vendor, costs, and a bid schedule
			// added below.
			int priced = Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification, Product_Cost, "
				+ "Product_Price, Vendor_ID) VALUES (@p0, 'OB-1', @p1, 'SY-22', 12.5, 15.25, @p2)", customer, portion, vendor);
			// A second product for the same customer, with a history id and no vendor. The Only
			// check on Get_Customer_Products at the later assert requires that it is not returned.
			Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Portion_ID, Product_Price, Customer_Product_History_ID) VALUES (@p0, @p1, 14, 1)", customer, portion);
			// The weekly bid -1 and the monthly bid 0 are read back as Bid_Weekly and Bid_Monthly
			// in the product details.
			Db.Execute("INSERT INTO Product_Bid_Schedule (Customer_Product_ID, Bid_Weekly, Bid_Monthly) VALUES (@p0, -1, 0)", priced);

			Select_Customer_Root_Details_Return_Structure root = select.Get_Customer_Root_Data(customer);
			Assert.Equal(Text("SELECT Customer_Name FROM Customer WHERE Customer_ID = @p0", customer), root.Customer_Name);
			// Before any primary address is set, the root data reads the empty alias as "" and the
			// primary address as 0.
			Assert.Equal("", root.Customer_QuickBooks_Alias);
			Assert.Equal(0, root.Default_Address);
			// After the primary address is set, a fresh read returns the bill-to id as
			// Default_Address.
			maker.Update_Customer_Primary_Address(customer, bill.Customer_Bill_To_Address);
			Assert.Equal(bill.Customer_Bill_To_Address, select.Get_Customer_Root_Data(customer).Default_Address);
			Assert.Equal(term, select.Get_Customer_Default_Terms(customer).Customer_Term_ID);

			Select_Address_Return_Structure address = select.Get_Customer_Bill_To_Address_Details(bill.Customer_Bill_To_Address);
			// Assert.Equal on object arrays also compares element types, so the numbers must come
			// back as int to match these literals.
			Assert.Equal(new object[] { bill.Address_ID, 7, "Oak Lane", "B", "Salem", "OR", 97301, 12, "Ring", "Office" },
				new object[] { address.Address_ID, address.Address_Street_Number, address.Address_Street_Name, address.Address_Street_Sub_Number, address.Address_City,
					address.Address_State, address.Address_Post_Code, address.Address_Post_Sub_Code, address.Address_Note, address.Address_Title });
			Assert.Equal("Elm Road", select.Get_Customer_Ship_To_Address_Details(ship.Customer_Shipp_Address).Address_Street_Name);
			DataTable bills = select.Get_Customer_Billing_Addresses(customer), ships = select.Get_Customer_Shipping_Addresses(customer);
			Assert.Equal(bill.Customer_Bill_To_Address, Convert.ToInt32(Only(bills)[0]));
			Assert.Equal(ship.Customer_Shipp_Address, Convert.ToInt32(Only(ships)[0]));
			Assert.Equal("Reed", Only(select.Get_Customer_Contact_List(customer))["Person_Last_Name"]);

			Assert.Equal(priced, Convert.ToInt32(Only(select.Get_Customer_Products(customer))[0]));
			Select_Customer_Product_Details_Return_Structure details = select.Get_Customer_Product_Details(priced);
			// Columns with no joined row or no value come back as "" and 0m, not null. Money
			// values are decimals, hence the m suffixes.
			Assert.Equal(new object[] { "Green beans", "6/10 can", "", "OB-1", "SY-22", "Sysco", 12.5m, "", 0m, 15.25m, -1, 0 },
				new object[] { details.Broker_Product_Description, details.Portion_Description, details.Standard_Pack_Name, details.Product_Obvirex_ID,
					details.Vendor_Product_Identification, details.Vendor_Name, details.Product_Cost, details.Vendor_2_Name, details.Alternate_Vendor_Cost,
					details.Product_Price, details.Bid_Weekly, details.Bid_Monthly });
			// The broker is new for this test and Customer() was called once, so exactly one
			// customer is listed.
			Assert.Equal(customer, Convert.ToInt32(Only(select.Get_Customers(Broker))[0]));
		}

		/// <summary>
		/// Each list is filtered by customer, and the invoice list also by status, so rows for the
		/// other customer or the other status must not appear.
		/// </summary>
		[Fact]
		public void Customer_contracts_credit_memos_pickups_and_orders_in_a_status_are_read()
		{
			Select_Customer_Objects select = new Select_Customer_Objects();
			// The second customer gets its own credit memo, which Only would reject if it leaked
			// into the first customer's list.
			int customer = Customer(), other = Customer();
			int portion = Db.Execute("INSERT INTO Product_Portion (Portion_Description) VALUES ('1 lb')");
			int contract = Db.Execute("INSERT INTO Contract (Contract_Number, Contract_Start_Date) VALUES ('T-1', '2024-01-01')");
			int timed = Db.Execute("INSERT INTO Time_Based_Contract (Contract_ID, Contract_Fixed_Price) VALUES (@p0, 3.75)", contract);
			Db.Execute("INSERT INTO Customer_Time_Based_Contract (Customer_ID, Time_Based_Contract_ID, Product_Portion_ID) VALUES (@p0, @p1, @p2)", customer, timed, portion);
			contract = Db.Execute("INSERT INTO Contract (Contract_Number) VALUES ('V-1')");
			int volume = Db.Execute("INSERT INTO Volume_Based_Contract (Contract_ID, Volume, Discount) VALUES (@p0, 500, 0.05)", contract);
			Db.Execute("INSERT INTO Customer_Volume_Based_Contract (Customer_ID, Volume_Based_Contract_ID, Product_Portion_ID) VALUES (@p0, @p1, @p2)", customer, volume, portion);
			int memo = Db.Execute("INSERT INTO Credit_Memo (Customer_ID, Credit_Amount, Credit_Memo_Note) VALUES (@p0, 20, 'Dented cans')", customer);
			Db.Execute("INSERT INTO Credit_Memo (Customer_ID, Credit_Amount) VALUES (@p0, 5)", other);
			int pickup = Db.Execute("INSERT INTO Pickup (Pickup_Note, Quantity) VALUES ('Return pallet', 1)");
			Db.Execute("INSERT INTO Customer_Pickup (Customer_ID, Pickup_ID) VALUES (@p0, @p1)", customer, pickup);
			// Two statuses with one invoice each. Asking for the open status must return just the
			// open invoice.
			int open = Db.Execute("INSERT INTO Invoice_Status (Broker_ID, Invoice_Status_Name) VALUES (@p0, 'Open')", Broker);
			int closed = Db.Execute("INSERT INTO Invoice_Status (Broker_ID, Invoice_Status_Name) VALUES (@p0, 'Closed')", Broker);
			int order = Db.Execute("INSERT INTO Customer_Invoice_Object (Customer_ID, Customer_Invoice_Object_Status) VALUES (@p0, @p1)", customer, open);
			Db.Execute("INSERT INTO Customer_Invoice_Object (Customer_ID, Customer_Invoice_Object_Status) VALUES (@p0, @p1)", customer, closed);

			Assert.Equal(3.75m, Only(select.Get_Customer_Time_Based_Contract_List(customer))["Contract_Fixed_Price"]);
			Assert.Equal(500, Only(select.Get_Customer_Volume_Based_Contract_List(customer))["Volume"]);
			Assert.Equal(memo, Convert.ToInt32(Only(select.Get_Customer_Credit_Memo_List(customer))[0]));
			Assert.Equal("Return pallet", Only(select.Get_Customer_Pickup_List(customer))["Pickup_Note"]);
			Assert.Equal(order, Convert.ToInt32(Only(select.Get_Customer_Invoice_List(customer, open))[0]));
		}

		/// <summary>
		/// Unknown ids are refused with the general assertion exception, and the refused customer
		/// is not written.
		/// </summary>
		[Fact]
		public void An_id_that_is_not_there_gives_the_general_assertion_failure()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			int customer = Customer();
			// An id one million past a fresh row is taken as absent.
			int missing = customer + 1000000;
			int unused = 0;

			// The missing id goes in as the tax centre.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer(Broker, "No tax centre", ref unused, missing));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer_Contact(missing, "A", "", "B", "", "", "", ""));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Update_Customer_Primary_Address(customer, missing));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => new Select_Customer_Objects().Get_Customer_Root_Data(missing));
			// No row with the refused name exists afterward, so the customer insert does not run
			// when the tax centre check fails.
			Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Customer WHERE Customer_Name = 'No tax centre'")));
		}

		/// <summary>
		/// When one step fails, the call throws that step's own exception, and the rows from the
		/// earlier steps stay in the tables.
		/// </summary>
		[Fact]
		public void A_failing_step_gives_that_steps_exception_and_keeps_the_earlier_rows()
		{
			PPDB_DAL_Customer_Maker maker = new PPDB_DAL_Customer_Maker();
			int customer = Customer();
			string name = "Person " + Guid.NewGuid();
			// Under MakerRecords.Without for Contact, the contact call throws the contact insert
			// exception. The Person row from the step before it stays, as the count of one shows.
			MakerRecords.Without("Contact", () =>
				Assert.Throws<PPDB_DAL_Insert_Contact_Exception>(() => maker.Construct_Customer_Contact(customer, name, "", "Lee", "", "", "", "")));
			Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Person WHERE Person_First_Name = @p0", name)));
			// Under MakerRecords.Without for the bill-to table, the billing call throws its own
			// billing-address exception.
			MakerRecords.Without("Customer_Bill_To_Address", () =>
				Assert.Throws<PPDB_DAL_Insert_Customer_Billing_Address_Exception>(() => maker.Construct_Customer_Billing_Address(customer, 1, "Gone", "", "", "", 0, 0, "", "", "")));

			// The customer's row is written before its folder: without a template the folder fails.
			Saved.Write("Install_Directory", Path.Combine(Root, "nowhere"));
			// The ref id is filled in before the exception, and the assert below uses it to find
			// the row that was left behind.
			int made = 0;
			string customer_name = "Folderless " + Guid.NewGuid();
			Assert.Throws<PPDB_DAL_Create_Customer_Exception>(() => maker.Construct_Customer(Broker, customer_name, ref made, Tax_Center()));
			// The row with the new name is there under that id, although the call threw.
			Assert.Equal(customer_name, Text("SELECT Customer_Name FROM Customer WHERE Customer_ID = @p0", made));
		}
	}
}
