/*
 * Exercises PPDB_DAL_Broker_Maker's inserts and updates of a broker's reference lists, addresses,
 * bid templates, default statuses and settings, and Select_Broker_Objects' list reads, each on a
 * broker made fresh by Db.Broker. Writes are checked with Row, which joins chosen columns of one
 * row with '|' so that one string compare covers many columns. Reads are checked with Column,
 * which pulls one column out of a returned DataTable. The last two tests show absent ids rejected
 * with PPDB_DAL_General_Assertion_Failure_Exception before any row exists. They also show inserts
 * the database refuses, set up with MakerRecords.Without, surfacing as each insert's own
 * exception.
 */
using System;
using System.Data;
using System.Linq;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Broker;
using PPDB_DAL.Makers;
using PPDB_DAL.Selectors;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL_Broker_Maker's public jobs and Select_Broker_Objects' lists, called as a caller calls them.
	public class BrokerTests
	{
		/// <summary>
		/// xUnit makes a new instance of the test class for every test, so each test gets its own
		/// maker.
		/// </summary>
		private readonly PPDB_DAL_Broker_Maker Maker = new PPDB_DAL_Broker_Maker();

		// The named columns of one row, joined with '|'.
		private static object Row(string table, string key, int id, string columns)
		{
			// CONCAT_WS drops NULL columns together with their separator but keeps empty strings,
			// so a NULL column shortens the string instead of leaving an empty field.
			return Db.Scalar("SELECT CONCAT_WS('|', " + columns + ") FROM " + table + " WHERE " + key + " = @p0", id);
		}

		private static object[] Column(DataTable table, int column)
		{
			// Values come out in the DataTable's row order and stay boxed, so comparing with an
			// object[] checks both the order and the value type, for example an int id against the
			// column's value.
			return table.Rows.Cast<DataRow>().Select(r => r[column]).ToArray();
		}

		[Fact]
		public void Reference_lists_are_written_for_the_broker()
		{
			int broker = Db.Broker("Lists " + Guid.NewGuid());

			// The floating fee's tax rate 0.0825 reads back as written, and its floating flag is
			// stored as -1.
			Assert.Equal(broker + "|Fuel|Fuel surcharge|0.0825|-1", Row("Broker_Fees", "Broker_Fee_ID",
				Maker.Construct_Floating_Broker_Fee(broker, "Fuel", "Fuel surcharge", 0.0825m).Broker_Fee,
				"Broker_ID, Broker_Fee_Name, Broker_Fee_Description, Broker_Fee_Tax_Rate, Broker_Fee_Is_Floating"));
			// The tax centre's percentage is passed as the string "7.5" and reads back unchanged.
			Assert.Equal(broker + "|County|County sales tax|7.5", Row("Tax_Centers", "Tax_Center_ID",
				Maker.Construct_Tax_Center(broker, "County", "County sales tax", "7.5").Tax_Center,
				"Broker_ID, Tax_Center_Name, Tax_Center_Description, Tax_Center_Percentage"));
			Assert.Equal(broker + "|Open", Row("Invoice_Status", "Invoice_Status_ID",
				Maker.Construct_Invoice_PO_Status(broker, "Open").Invoice_Status, "Broker_ID, Invoice_Status_Name"));
			Assert.Equal(broker + "|Issued", Row("Credit_Memo_Status", "Credit_Memo_Status_ID",
				Maker.Construct_Credit_Memo_Status(broker, "Issued").Credit_Memo, "Broker_ID, Credit_Memo_Status_Name"));
			Assert.Equal(broker + "|Waiting", Row("Pickup_Status", "Pickup_Status_ID",
				Maker.Construct_Pickup_Status(broker, "Waiting").Pickup, "Broker_ID, Pickup_Status_Name"));
			Assert.Equal(broker + "|Back ordered", Row("Vendor_PO_Item_Status", "Vendor_PO_Item_Status_ID",
				Maker.Construct_PO_Item_Status(broker, "Back ordered").PO_Item, "Broker_ID, Status_Name"));
			// Construct_Terms takes the day count before the broker id, unlike the other calls; 10
			// and 2 are the discount days and percentage.
			Assert.Equal(broker + "|30|Net 30|Thirty days|10|2", Row("Terms", "Term_ID",
				Maker.Construct_Terms(30, broker, "Net 30", "Thirty days", 10, 2).Term,
				"Broker_ID, Term_Days, Term_Short_Name, Term_Description, Term_Discount_Days, Term_Discount_Percentage"));
			Assert.Equal(broker + "|Frozen", Row("Storage_Types", "Storage_ID",
				Maker.Construct_Storage_Type(broker, "Frozen").Storage_Type, "Broker_ID, Storage_Name"));
			Assert.Equal(broker + "|Kitchen|Main kitchen", Row("Accounting_Centers", "Accounting_Center_ID",
				Maker.Construct_Accounting_Center(broker, "Kitchen", "Main kitchen").Accounting_Center,
				"Broker_ID, Accounting_Center_Name, Accounting_Center_Description"));
			// The id properties here are Food_Non_Food_ID and Standard_Pack_ID, not the shorter
			// names used above.
			Assert.Equal(broker + "|Non-food", Row("Food_Non_Food_Item_Types", "Food_Non_Food_ID",
				Maker.Construct_Food_Non_Food_Item(broker, "Non-food").Food_Non_Food_ID, "Broker_ID, Food_Non_Food_Name"));
			Assert.Equal(broker + "|Case", Row("Standard_Packs", "Standard_Pack_ID",
				Maker.Construct_Standard_Pack(broker, "Case").Standard_Pack_ID, "Broker_ID, Standard_Pack_Name"));
		}

		[Fact]
		public void Bid_template_holds_the_customer_products_put_on_it()
		{
			int broker = Db.Broker("Bids " + Guid.NewGuid());
			// A bare customer and customer product are enough, since a template item only links
			// the two ids.
			int customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Diner')", broker);
			int product = Db.Execute("INSERT INTO Customer_Product (Customer_ID) VALUES (@p0)", customer);

			int template = Maker.Construct_Bid_Template(broker, "Weekly produce").Bid_Template_ID;
			int item = Maker.Construct_Bid_Template_Item(template, product).Bid_Template_Item_ID;

			Assert.Equal(broker + "|Weekly produce", Row("Bid_Template", "Bid_Template_ID", template, "Broker_ID, Template_Name"));
			Assert.Equal(template + "|" + product, Row("Bid_Template_Item", "Bid_Template_Item_ID", item, "Bid_Template_ID, Customer_Product_ID"));
		}

		[Fact]
		public void Shipping_and_remittance_addresses_are_linked_to_the_broker()
		{
			int broker = Db.Broker("Addresses " + Guid.NewGuid());
			// Column list shared by both address reads; it has no broker column, because an
			// address reaches its broker only through the link tables.
			const string address = "Address_Street_Number, Address_Street_Name, Address_Street_Sub_Number, Address_City, Address_State, Address_Post_Code, Address_Post_Sub_Code, Address_Country, Address_Note, Address_Title";

			// Each call returns two ids: the new Address row and the link row that ties it to the
			// broker.
			var ship = Maker.Construct_Broker_Shipping_Address(broker, 12, "Dock Road", "Bay 4", "Springfield", "IL", 62701, 1234, "USA", "Back door", "Warehouse");
			var remit = Maker.Construct_Broker_Remittance_Address(broker, 1, "Main Street", "", "Springfield", "IL", 62702, 0, "USA", "", "Office");

			Assert.Equal("12|Dock Road|Bay 4|Springfield|IL|62701|1234|USA|Back door|Warehouse", Row("Address", "Address_ID", ship.Address_ID, address));
			Assert.Equal(broker + "|" + ship.Address_ID, Row("Broker_Shipping_Address", "Broker_Shipping_Address_ID", ship.Broker_Ship_Address, "Broker_ID, Address_ID"));
			// The empty sub-number and note show as adjacent pipes, and post sub-code 0 shows as
			// '0', because neither value is NULL.
			Assert.Equal("1|Main Street||Springfield|IL|62702|0|USA||Office", Row("Address", "Address_ID", remit.Address_ID, address));
			Assert.Equal(broker + "|" + remit.Address_ID, Row("Broker_Remittance_Address", "Broker_Remittance_Address_ID", remit.Broker_Remmitance_Address, "Broker_ID, Address_ID"));
		}

		[Fact]
		public void Default_statuses_are_set_one_by_one()
		{
			int broker = Db.Broker("Defaults " + Guid.NewGuid());
			// The defaults row starts with only the broker set, so every status column is NULL
			// until its update runs.
			int defaults = Db.Execute("INSERT INTO Broker_Default_Status (Broker_ID) VALUES (@p0)", broker);
			// Distinct invoice statuses give each invoice-type column its own id, so a column
			// written with another column's value would show in the final read.
			int[] invoice = Enumerable.Range(0, 6).Select(i => Maker.Construct_Invoice_PO_Status(broker, "Status " + i).Invoice_Status).ToArray();
			int memo = Maker.Construct_Credit_Memo_Status(broker, "Issued").Credit_Memo;
			int pickup = Maker.Construct_Pickup_Status(broker, "Waiting").Pickup;
			int item = Maker.Construct_PO_Item_Status(broker, "Ordered").PO_Item;
			int received = Maker.Construct_PO_Item_Status(broker, "Received").PO_Item;

			Maker.Update_Broker_Default_Status_Invoice_PO(defaults, invoice[0]);
			Maker.Update_Broker_Default_Status_Credit_Memo(defaults, memo);
			Maker.Update_Broker_Default_Status_Pickup(defaults, pickup);
			Maker.Update_Broker_Default_Status_PO_Item(defaults, item);
			Maker.Update_Broker_Default_Status_QuickBooks(defaults, invoice[1]);
			Maker.Update_Broker_Default_Status_Receiving(defaults, invoice[2]);
			Maker.Update_Broker_Default_Status_Received(defaults, invoice[3]);
			// The received PO-item status goes to PO_Item_Received_Status, a column whose name has
			// no _ID suffix.
			Maker.Update_Broker_Default_Status_PO_Item_Reveived(defaults, received);
			// An empty Return_Message is what a successful update gives back here.
			Assert.Equal("", Maker.Update_Broker_Default_Status_Closed(defaults, invoice[4]).Return_Message);

			// The expected values follow the order of the column list below, so the two must
			// change together.
			Assert.Equal(string.Join("|", broker, invoice[0], memo, pickup, item, invoice[1], invoice[2], invoice[3], received, invoice[4]),
				Row("Broker_Default_Status", "Broker_Default_Status_ID", defaults,
					"Broker_ID, Invoice_PO_Status_ID, Credit_Memo_Status_ID, Pickup_Status_ID, PO_Item_Status_ID, QuickBooks_Status_ID, Receiving_Status_ID, Received_Status_ID, PO_Item_Received_Status, Closed_Status_ID"));
		}

		[Fact]
		public void Post_PO_actions_name_and_purchasing_tax_centre_are_changed()
		{
			int broker = Db.Broker("Actions " + Guid.NewGuid());
			// The actions and settings rows start bare; Max_Failed_Logins is set to 3 so the final
			// read can show that the tax update left it alone.
			int actions = Db.Execute("INSERT INTO Broker_Actions (Broker_ID) VALUES (@p0)", broker);
			int settings = Db.Execute("INSERT INTO System_Settings (Max_Failed_Logins) VALUES (3)");
			int ordered = Maker.Construct_Invoice_PO_Status(broker, "POs made").Invoice_Status;
			int printed = Maker.Construct_Invoice_PO_Status(broker, "Printed").Invoice_Status;
			int tax = Maker.Construct_Tax_Center(broker, "State", "State tax", "6.25").Tax_Center;
			string name = "Renamed " + Guid.NewGuid();

			Maker.Update_Broker_Actions_Customer_Order_After_PO_Generation(actions, ordered);
			Maker.Update_Broker_Actions_Vendor_POs_After_Printing(actions, printed);
			Maker.Update_Broker_Name(broker, name);
			Maker.Update_System_Settings_Purchasing_Tax(settings, tax);

			Assert.Equal(broker + "|" + ordered + "|" + printed, Row("Broker_Actions", "Broker_Action_ID", actions,
				"Broker_ID, Customer_Order_Status_After_POs_Generated, Vendor_PO_Status_After_POs_Printed"));
			Assert.Equal(name, Row("Broker", "Broker_ID", broker, "Broker_Name"));
			// 'tax|3' means the purchasing tax centre is set and Max_Failed_Logins keeps its 3.
			Assert.Equal(tax + "|3", Row("System_Settings", "System_Settings_ID", settings, "Purchasing_Tax_Center, Max_Failed_Logins"));
		}

		[Fact]
		public void Lists_read_back_hold_the_brokers_rows_only()
		{
			int broker = Db.Broker("Read " + Guid.NewGuid());
			int other = Db.Broker("Other " + Guid.NewGuid());
			// The other broker's rows are written first, so a list not filtered by broker would
			// include them and break the single-row expectations.
			Maker.Construct_Storage_Type(other, "Dry");
			Maker.Construct_Terms(10, other, "Net 10", "", 0, 0);
			Maker.Construct_Tax_Center(other, "Other", "", "1");
			Maker.Construct_Invoice_PO_Status(other, "Other");
			Maker.Construct_Broker_Shipping_Address(other, 9, "Elsewhere", "", "", "", 0, 0, "", "", "");
			Maker.Construct_Broker_Remittance_Address(other, 9, "Elsewhere", "", "", "", 0, 0, "", "", "");
			int frozen = Maker.Construct_Storage_Type(broker, "Frozen").Storage_Type;
			int net30 = Maker.Construct_Terms(30, broker, "Net 30", "", 0, 0).Term;
			int county = Maker.Construct_Tax_Center(broker, "County", "County tax", "7.5").Tax_Center;
			int open = Maker.Construct_Invoice_PO_Status(broker, "Open").Invoice_Status;
			int closed = Maker.Construct_Invoice_PO_Status(broker, "Closed").Invoice_Status;
			var ship = Maker.Construct_Broker_Shipping_Address(broker, 12, "Dock Road", "", "Springfield", "IL", 62701, 0, "USA", "", "Warehouse");
			var remit = Maker.Construct_Broker_Remittance_Address(broker, 1, "Main Street", "", "Springfield", "IL", 62702, 0, "USA", "", "Office");
			Select_Broker_Objects lists = new Select_Broker_Objects();

			// In each list read here, column 0 is the id and column 1 the name.
			DataTable table = lists.Get_Storage_Types_List(broker);
			Assert.Equal(new object[] { frozen }, Column(table, 0));
			Assert.Equal(new object[] { "Frozen" }, Column(table, 1));
			table = lists.Get_Terms_List(broker);
			Assert.Equal(new object[] { net30 }, Column(table, 0));
			Assert.Equal(new object[] { "Net 30" }, Column(table, 1));
			table = lists.Get_Tax_Center_List(broker);
			// Tax centres come back with four columns: id, name, description and the percentage as
			// text.
			Assert.Equal(new object[] { county, "County", "County tax", "7.5" }, table.Rows.Cast<DataRow>().Single().ItemArray);
			table = lists.Get_Invoice_Status_List(broker);
			// The assertion also requires the statuses in the order they were made, Open then
			// Closed.
			Assert.Equal(new object[] { open, closed }, Column(table, 0));
			Assert.Equal(new object[] { "Open", "Closed" }, Column(table, 1));
			table = lists.Get_Shipping_Addresses(broker);
			// Address lists give the link id, the address id and the title, in that order.
			Assert.Equal(new object[] { ship.Broker_Ship_Address }, Column(table, 0));
			Assert.Equal(new object[] { ship.Address_ID }, Column(table, 1));
			Assert.Equal(new object[] { "Warehouse" }, Column(table, 2));
			table = lists.Get_Remittance_Addresses(broker);
			Assert.Equal(new object[] { remit.Broker_Remmitance_Address }, Column(table, 0));
			Assert.Equal(new object[] { remit.Address_ID }, Column(table, 1));
			Assert.Equal(new object[] { "Office" }, Column(table, 2));
		}

		[Fact]
		public void Ids_that_are_not_there_are_refused_before_anything_is_written()
		{
			int broker = Db.Broker("Refused " + Guid.NewGuid());
			int defaults = Db.Execute("INSERT INTO Broker_Default_Status (Broker_ID) VALUES (@p0)", broker);
			int template = Maker.Construct_Bid_Template(broker, "Monthly").Bid_Template_ID;
			string street = "Nowhere " + Guid.NewGuid();

			// The test treats broker id 0 as absent; the count that follows, found by the Guid
			// street name, shows no Address row was written before the refusal.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => Maker.Construct_Broker_Shipping_Address(0, 1, street, "", "", "", 0, 0, "", "", ""));
			// Convert.ToInt64 makes the compare work whatever integer type COUNT(*) comes back as.
			Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Address WHERE Address_Street_Name = @p0", street)));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => Maker.Construct_Bid_Template_Item(template, 0));
			Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Bid_Template_Item WHERE Bid_Template_ID = @p0", template)));
			// The refused default update leaves the column NULL, which reads as DBNull.Value.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => Maker.Update_Broker_Default_Status_Invoice_PO(defaults, 0));
			Assert.Equal(DBNull.Value, Db.Scalar("SELECT Invoice_PO_Status_ID FROM Broker_Default_Status WHERE Broker_Default_Status_ID = @p0", defaults));
			// The selector checks its broker id too, not only the makers.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => new Select_Broker_Objects().Get_Shipping_Addresses(0));
		}

		[Fact]
		public void An_insert_the_database_refuses_is_reported_not_taken_for_an_id()
		{
			int broker = Db.Broker("Failing " + Guid.NewGuid());

			// The tax centre's helper swallows the database's error: only the procedure's -1 tells of it.
			MakerRecords.Without("Tax_Centers", () =>
			{
				// The failure must reach the caller as the tax centre's own exception type, with
				// 'Unable to insert' in its message.
				var e = Assert.Throws<PPDB_DAL_Insert_Tax_Centers_Exception>(() => Maker.Construct_Tax_Center(broker, "County", "", "7.5"));
				Assert.Contains("Unable to insert", e.Message);
			});
			// While the link table refuses inserts, the remittance call must throw the
			// remittance-address exception instead of returning an id.
			MakerRecords.Without("Broker_Remittance_Address", () =>
				Assert.Throws<PPDB_DAL_Insert_Broker_Remittance_Address_Exception>(() =>
					Maker.Construct_Broker_Remittance_Address(broker, 1, "Main Street", "", "", "", 0, 0, "", "", "")));
		}
	}
}
