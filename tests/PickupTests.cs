/*
 * Exercises PPDB_DAL_Pickup_Maker against a fresh broker with a product portion and a pickup
 * status. A customer pickup and a vendor pickup are each written as a Pickup row plus a linking
 * row, and unknown ids or a missing Customer_Pickup table make the maker throw. Rows are read back
 * with CONCAT_WS so each one is compared as a single string.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Pickup;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Pickup;
using Xunit;

namespace Flash.Tests
{
	public class PickupTests
	{
		/// <summary>
		/// Fixed dates let the stored datetimes be compared as exact text.
		/// </summary>
		private readonly DateTime Issued = new DateTime(2024, 6, 3);
		private readonly DateTime Deadline = new DateTime(2024, 6, 10);
		private readonly int Broker;
		private readonly int Portion;
		private readonly int Status;

		public PickupTests()
		{
			Broker = Db.Broker("Pickups " + Guid.NewGuid());
			Portion = MakerRecords.Portion(Broker);
			Status = Db.Execute("INSERT INTO Pickup_Status (Broker_ID, Pickup_Status_Name) VALUES (@p0, 'Scheduled')", Broker);
		}

		/// <summary>
		/// Answers { customer, ship-to, order }: a customer with a ship-to address and an order
		/// shipped there, which a customer pickup refers to.
		/// </summary>
		private int[] Customer_With_Order()
		{
			int customer = MakerRecords.Customer(Broker);
			int address = Db.Execute("INSERT INTO Address (Address_City) VALUES ('Shelbyville')");
			int ship_to = Db.Execute("INSERT INTO Customer_Ship_To_Address (Customer_ID, Address_ID) VALUES (@p0, @p1)", customer, address);
			int order = Db.Execute("INSERT INTO Customer_Invoice_Object (Broker_ID, Customer_ID, Customer_Ship_To_Address_ID) VALUES (@p0, @p1, @p2)", Broker, customer, ship_to);
			return new int[] { customer, ship_to, order };
		}

		[Fact]
		public void Customer_pickup_is_recorded_with_its_pickup()
		{
			int[] c = Customer_With_Order();

			Create_Customer_Pickup_Return_Structure pickup = new PPDB_DAL_Pickup_Maker().Construct_Customer_Pickup(
				c[0], Issued, Deadline, "Wrong size delivered", Portion, 4, Status, c[1], c[2]);

			// An empty Return_Message marks success.
			Assert.Equal("", pickup.Return_Message);
			// Dates come back in the database's text form with milliseconds, and the columns
			// follow the maker's argument order.
			Assert.Equal("2024-06-03 00:00:00.000|2024-06-10 00:00:00.000|Wrong size delivered|" + Portion + "|4|" + Status, Db.Scalar(
				"SELECT CONCAT_WS('|', Pickup_Issue_Date, Pickup_By_Date, Pickup_Note, Product_Portion_ID, Quantity, Pickup_Status) FROM Pickup WHERE Pickup_ID = @p0", pickup.Pickup_ID));
			// The link row ties the customer, pickup, ship-to and order together.
			Assert.Equal(c[0] + "|" + pickup.Pickup_ID + "|" + c[1] + "|" + c[2], Db.Scalar(
				"SELECT CONCAT_WS('|', Customer_ID, Pickup_ID, Customer_Ship_Address_ID, Customer_Invoice_Object_ID) FROM Customer_Pickup WHERE Customer_Pickup_ID = @p0", pickup.Customer_Pickup_ID));
		}

		[Fact]
		public void Vendor_pickup_is_recorded_with_its_pickup()
		{
			int vendor = MakerRecords.Vendor(Broker);
			int dock = MakerRecords.Broker_Shipping_Address(Broker);

			Create_Vendor_Pickup_Return_Structure pickup = new PPDB_DAL_Pickup_Maker().Construct_Vendor_Pickup(
				vendor, Issued, Deadline, "Return to vendor", Portion, 2, Status, dock);

			Assert.Equal("Return to vendor|" + Portion + "|2", Db.Scalar(
				"SELECT CONCAT_WS('|', Pickup_Note, Product_Portion_ID, Quantity) FROM Pickup WHERE Pickup_ID = @p0", pickup.Pickup_ID));
			Assert.Equal(vendor + "|" + pickup.Pickup_ID + "|" + dock, Db.Scalar(
				"SELECT CONCAT_WS('|', Vendor_ID, Pickup_ID, Broker_Shipping_Address_ID) FROM Vendor_Pickup WHERE Vendor_Pickup_ID = @p0", pickup.Vendor_Pickup_ID));
		}

		[Fact]
		public void Unknown_ids_and_a_failing_step_are_refused()
		{
			int[] c = Customer_With_Order();
			PPDB_DAL_Pickup_Maker maker = new PPDB_DAL_Pickup_Maker();

			// Only the ship-to id is bad here, so the check on it alone causes the refusal.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer_Pickup(
				c[0], Issued, Deadline, "", Portion, 1, Status, c[1] + 1000000, c[2]));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Pickup(
				MakerRecords.Vendor(Broker), Issued, Deadline, "", Portion, 1, Status, MakerRecords.Broker_Shipping_Address(Broker) + 1000000));
			// With Customer_Pickup renamed, the link insert has no table, and the maker raises its
			// create exception.
			MakerRecords.Without("Customer_Pickup", () =>
				Assert.Throws<PPDB_DAL_Create_Customer_Pickup_Exception>(() => maker.Construct_Customer_Pickup(
					c[0], Issued, Deadline, "", Portion, 1, Status, c[1], c[2])));
			// This count runs after the table is back, and no link row for the customer remains.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Customer_Pickup WHERE Customer_ID = @p0", c[0]));
		}
	}
}
