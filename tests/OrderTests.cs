/*
 * Drives an order from holding to database. A Shop fixture builds a broker with its customer, tax
 * centre, statuses and two vendors' products, and items go into the holding through
 * Flash_DB_Registration. The Order form or PPDB_DAL_Order_Maker then turns them into a customer
 * order, its items and one vendor PO per vendor. Other tests cover the order template path and the
 * errors raised when an id, a PO number, the invoice sequence or the null user is missing. Each
 * test builds its own Shop.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Flash_Utils;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Order;
using PPDB_DAL.Makers;
using Xunit;

namespace Flash.Tests
{
	public class OrderTests
	{
		// A broker ready to order, as its setup leaves it: its own customer with addresses and a tax
		// centre, statuses, an order number sequence, the null user, and products of two vendors.
		internal class Shop
		{
			public int Broker, User, Customer, Bill_To, Ship_To, New_Status, Receiving, Item_Received;
			public int Vendor_1, Vendor_2, Product_A, Product_B, Cost_Center;

			/// <summary>
			/// With Complete false, the invoice sequence and null user rows are left out, so the
			/// maker steps that need them fail.
			/// </summary>
			public Shop(bool Complete = true)
			{
				Broker = Db.Broker("Order " + Guid.NewGuid());
				User = Db.Execute("INSERT INTO System_User (Broker_ID) VALUES (@p0)", Broker);
				Customer = Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, 'Own')", Broker);
				int address = Db.Execute("INSERT INTO Address (Address_Title, Address_City) VALUES ('Main', 'Springfield')");
				Bill_To = Db.Execute("INSERT INTO Customer_Bill_To_Address (Customer_ID, Address_ID) VALUES (@p0, @p1)", Customer, address);
				Ship_To = Db.Execute("INSERT INTO Customer_Ship_To_Address (Customer_ID, Address_ID) VALUES (@p0, @p1)", Customer, address);
				int tax = Db.Execute("INSERT INTO Tax_Centers (Broker_ID, Tax_Center_Percentage) VALUES (@p0, '10')", Broker);
				// All five tax rate columns point at the same 10 percent tax centre.
				Db.Execute("UPDATE Customer SET Customer_Tax_Rate_1 = @p0, Customer_Tax_Rate_2 = @p0, Customer_Tax_Rate_3 = @p0, Customer_Tax_Rate_4 = @p0, Customer_Tax_Rate_5 = @p0 WHERE Customer_ID = @p1", tax, Customer);
				New_Status = Db.Execute("INSERT INTO Invoice_Status (Broker_ID, Invoice_Status_Name) VALUES (@p0, 'New')", Broker);
				Receiving = Db.Execute("INSERT INTO Invoice_Status (Broker_ID, Invoice_Status_Name) VALUES (@p0, 'Receiving')", Broker);
				Item_Received = Db.Execute("INSERT INTO Vendor_PO_Item_Status (Broker_ID, Status_Name) VALUES (@p0, 'Received')", Broker);
				// The parameters run p0 broker, p1 New, p2 Receiving and p3 the Received item
				// status. Invoice_PO_Status takes New, Receiving_Status takes Receiving, both PO
				// item columns take Received, and the rest are 0.
				Db.Execute("INSERT INTO Broker_Default_Status (Broker_ID, Invoice_PO_Status_ID, Credit_Memo_Status_ID, Pickup_Status_ID, PO_Item_Status_ID, QuickBooks_Status_ID, Receiving_Status_ID, Received_Status_ID, PO_Item_Received_Status, Closed_Status_ID) VALUES (@p0, @p1, 0, 0, @p3, 0, @p2, 0, @p3, 0)", Broker, New_Status, Receiving, Item_Received);
				Vendor_1 = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Farm')", Broker);
				Vendor_2 = Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, 'Dairy')", Broker);
				Product_A = Product("Apples", Vendor_1, 2.5m);
				Product_B = Product("Butter", Vendor_2, 4m);
				Cost_Center = Db.Execute("INSERT INTO Flash_Cost_Centers (Broker_ID, Cost_Center_Name) VALUES (@p0, 'Kitchen')", Broker);
				// Only Product_B is linked to the Kitchen cost centre, and the template test
				// expects that name on its row.
				Db.Execute("INSERT INTO Flash_CC_To_CP (Flash_Cost_Center_ID, Customer_Product_ID) VALUES (@p0, @p1)", Cost_Center, Product_B);
				if (Complete)
				{
					// The sequence starts at 41, so the first order placed gets number 42 and its
					// POs 42-1 and 42-2.
					Db.Execute("INSERT INTO Broker_Invoice_Sequence (Broker_ID, Invoice_Sequence) VALUES (@p0, 41)", Broker);
					// This is a second System_User row for the broker, with Null_User set to -1;
					// building vendor POs needs it.
					Db.Execute("INSERT INTO System_User (Broker_ID, Null_User) VALUES (@p0, -1)", Broker);
				}
			}

			private int Product(string name, int vendor, decimal price)
			{
				int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, @p1)", Broker, name);
				int portion = Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, '12 ct')", product);
				// Cost is one less than price: Apples at 1.5 and 2.5, Butter at 3 and 4. The PO
				// and item checks use these values.
				return Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Portion_ID, Product_Cost, Product_Price, Vendor_ID) VALUES (@p0, @p1, @p2, @p3, @p4)", Customer, portion, price - 1, price, vendor);
			}

			// The Order form as the main window opens it.
			public Order Open_Order()
			{
				Order form = new Order();
				form.Current_Broker_ID = Broker;
				form.Current_User_ID = User;
				form.Current_Customer_ID = Customer;
				form.Show();
				return form;
			}
		}

		[Fact]
		public void Placing_the_holding_makes_the_order_its_items_and_a_PO_per_vendor()
		{
			Shop shop = new Shop();
			Flash_DB_Registration registration = new Flash_DB_Registration();
			// The two adds of Product_A end up as one item of quantity 3, as the item check below
			// shows.
			registration.Add_To_Holding(shop.Broker, shop.Product_A, 2);
			registration.Add_To_Holding(shop.Broker, shop.Product_A, 1);
			registration.Add_To_Holding_With_Cost_Center(shop.Broker, shop.Product_B, 4, shop.Cost_Center);

			// Dialogs answers every message box with No while the form runs, and placing the order
			// must raise exactly one.
			using (Order form = shop.Open_Order())
			using (Dialogs boxes = new Dialogs(DialogResult.No))
			{
				// The subtotal is 3 × 2.50 + 4 × 4.00 = 23.50, formatted as currency in the
				// current culture.
				Assert.Equal(String.Format("{0:C}", 23.5m), FormFields.Get<TextBox>(form, "textBox2").Text);
				// The tax is 10 percent of 23.50, which is 2.35.
				Assert.Equal(String.Format("{0:C}", 2.35m), FormFields.Get<TextBox>(form, "textBox3").Text);
				FormFields.Get<Button>(form, "button2").PerformClick();

				Assert.Equal(2, ((DataTable)FormFields.Get<DataGrid>(form, "dataGrid3").DataSource).Rows.Count);
				Assert.Single(boxes.Shown);
			}

			DataTable order = Db.Rows("SELECT Customer_Invoice_Object_ID, Broker_Order_Number, Customer_PO_Number, Customer_Invoice_Object_Status, Customer_Bill_To_Address_ID, Customer_Ship_To_Address_ID FROM Customer_Invoice_Object WHERE Customer_ID = @p0", shop.Customer);
			Assert.Equal(1, order.Rows.Count);
			int id = Convert.ToInt32(order.Rows[0][0]);
			// Skipping the id column, the order carries number 42, customer PO 000, the Receiving
			// status rather than New, and the customer's bill-to and ship-to.
			Assert.Equal(new object[] { "42", "000", shop.Receiving, shop.Bill_To, shop.Ship_To }, order.Rows[0].ItemArray.Skip(1).ToArray());
			Assert.Equal(42, Convert.ToInt32(Db.Rows("SELECT Invoice_Sequence FROM Broker_Invoice_Sequence WHERE Broker_ID = @p0", shop.Broker).Rows[0][0]));

			DataTable items = Db.Rows("SELECT Customer_Product_ID, Cost_Center_ID, Quantity, Product_Price FROM Customer_Invoice_Item WHERE Customer_Invoice_Object_ID = @p0 ORDER BY Customer_Product_ID", id);
			// Product_A's three units form one item at 2.50 with cost centre 0, while Product_B
			// keeps the cost centre it was held with.
			Assert.Equal(new object[] { shop.Product_A, 0, 3, 2.5m }, items.Rows[0].ItemArray);
			Assert.Equal(new object[] { shop.Product_B, shop.Cost_Center, 4, 4m }, items.Rows[1].ItemArray);
			Assert.Equal(2, items.Rows.Count);

			// Ordering by PO_ID puts the Farm vendor's PO first.
			DataTable pos = Db.Rows("SELECT p.PO_Number, vp.Vendor_ID, i.Customer_Product_ID, i.Vendor_PO_Item_Quantity, i.Vendor_PO_Item_Cost, i.Vendor_PO_Item_Status_ID FROM PO p JOIN Vendor_PO vp ON vp.PO_ID = p.PO_ID JOIN Vendor_PO_Item i ON i.Vendor_PO_ID = vp.Vendor_PO_ID WHERE p.Customer_Invoice_Object_ID = @p0 ORDER BY p.PO_ID", id);
			// A PO number is the order number plus a per-vendor suffix, and its items carry the
			// cost (price minus 1) and the Received item status.
			Assert.Equal(new object[] { "42-1", shop.Vendor_1, shop.Product_A, 3, 1.5m, shop.Item_Received }, pos.Rows[0].ItemArray);
			Assert.Equal(new object[] { "42-2", shop.Vendor_2, shop.Product_B, 4, 3m, shop.Item_Received }, pos.Rows[1].ItemArray);
			Assert.Equal(2, pos.Rows.Count);
			// Placing the order clears the broker's holding.
			Assert.Equal(0, registration.Get_Holding_Contents(shop.Broker).Rows.Count);
		}

		[Fact]
		public void Saved_template_lists_the_holdings_products_and_quantities_by_order_template()
		{
			Shop shop = new Shop();
			Flash_DB_Registration registration = new Flash_DB_Registration();
			registration.Add_To_Holding(shop.Broker, shop.Product_A, 2);
			registration.Add_To_Holding_With_Cost_Center(shop.Broker, shop.Product_B, 5, shop.Cost_Center);
			string name = "Weekly " + Guid.NewGuid();
			// This second template is inserted first, and the test expects the saved one at index
			// 1 of the Order form's list.
			Db.Execute("INSERT INTO Order_Templates (Broker_ID, Order_Template_Name) VALUES (@p0, 'Another')", shop.Broker);

			using (SaveOrderTemplate save = new SaveOrderTemplate())
			{
				save.Current_Broker_ID = shop.Broker;
				save.Show();
				FormFields.Get<TextBox>(save, "textBox1").Text = name;
				FormFields.Get<Button>(save, "button1").PerformClick();
			}

			using (Order form = shop.Open_Order())
			{
				FormFields.Get<ComboBox>(form, "comboBox1").SelectedItem = "By Order Template";
				ComboBox templates = FormFields.Get<ComboBox>(form, "comboBox4");
				templates.SelectedIndex = 1;
				Assert.Equal(name, templates.Text);

				DataGrid grid = FormFields.Get<DataGrid>(form, "dataGrid2");
				// In this mode the grid's Table1 style has a Template_Qty column.
				Assert.NotNull(grid.TableStyles["Table1"].GridColumnStyles["Template_Qty"]);
				DataTable items = (DataTable)grid.DataSource;
				// Column 11 holds the customer product id and column 0 the template quantity, with
				// A's row first.
				Assert.Equal(new[] { shop.Product_A, shop.Product_B }, items.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[11])));
				Assert.Equal(new[] { 2, 5 }, items.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
				// Only Butter was held with the cost centre, so only its row shows the cost
				// centre's name.
				Assert.Equal("Kitchen", items.Rows[1][2]);
			}
		}

		[Fact]
		public void Customer_order_is_refused_for_an_unknown_id_a_repeated_PO_number_and_a_broker_without_sequence()
		{
			Shop shop = new Shop();
			PPDB_DAL_Order_Maker maker = new PPDB_DAL_Order_Maker();
			// Builds an order for a chosen customer and customer PO number with the Shop's
			// addresses, New status and user, and answers the new order's id.
			Func<int, string, int> order = (customer, po) => maker.Construct_Customer_Order(shop.Broker, customer, shop.Bill_To, shop.Ship_To, po, DateTime.Now, DateTime.Now, shop.New_Status, shop.User).Customer_Order_ID;

			// A customer id with no row fails the maker's existence check.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => order(shop.Customer + 1000000, "A1"));
			order(shop.Customer, "A1");
			// The same PO number for the same customer is refused the second time.
			Assert.Throws<PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception>(() => order(shop.Customer, "A1"));
			// PO number 000 can repeat: both orders succeed and get different ids.
			Assert.NotEqual(order(shop.Customer, "000"), order(shop.Customer, "000"));

			// A broker without the invoice sequence row cannot be given an order number.
			Shop bare = new Shop(false);
			Assert.Throws<PPDB_DAL_Get_Broker_Invoice_Sequence_Exception>(() => maker.Construct_Customer_Order(bare.Broker, bare.Customer, bare.Bill_To, bare.Ship_To, "B1", DateTime.Now, DateTime.Now, bare.New_Status, bare.User));
		}

		[Fact]
		public void Purchase_orders_need_the_brokers_null_user()
		{
			Shop bare = new Shop(false);
			// The sequence lets the customer order succeed, which leaves the null user as the only
			// thing missing.
			Db.Execute("INSERT INTO Broker_Invoice_Sequence (Broker_ID, Invoice_Sequence) VALUES (@p0, 0)", bare.Broker);
			PPDB_DAL_Order_Maker maker = new PPDB_DAL_Order_Maker();
			var order = maker.Construct_Customer_Order(bare.Broker, bare.Customer, bare.Bill_To, bare.Ship_To, "000", DateTime.Now, DateTime.Now, bare.New_Status, bare.User);
			// An item for Product_A gives Construct_Vendor_POs a vendor to build a PO for.
			maker.Construct_Customer_Order_Item(order.Customer_Order_ID, bare.Product_A, 0, 1);

			Assert.Throws<PPDB_DAL_Get_Broker_Null_User_Exception>(() => maker.Construct_Vendor_POs(order.Customer_Order_ID, bare.Broker, bare.Ship_To, order.Broker_Order_Out, DateTime.Now, DateTime.Now, bare.New_Status, bare.Item_Received, bare.Receiving));
			// The failure leaves no PO row behind for the order.
			Assert.Equal(0, Db.Rows("SELECT PO_ID FROM PO WHERE Customer_Invoice_Object_ID = @p0", order.Customer_Order_ID).Rows.Count);
		}
	}
}
