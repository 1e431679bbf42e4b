/*
 * Runs PPDB_DAL_Bid_Maker against the database reached through the Db and MakerRecords helpers,
 * and checks each write by reading the row back with SQL. Each test first calls Product_Rows for a
 * fresh broker with its own customer, portion, two vendors and current customer product. It then
 * passes ids picked out of that array by position. The first two tests build a master bid, vendor
 * bid and bid item, or an archive and an updated product, in the order their parent ids require.
 * The third sets up good parents, then shows each call with one absent id throwing and writing
 * nothing.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Bid;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL_Bid_Maker: vendor bids, and a customer product archived and re-created at a new price.
	public class BidMakerTests
	{
		// A current customer product bid weekly only, with its packs: #0 broker, #1 customer, #2 portion,
		// #3 vendor, #4 another vendor, #5 the customer product, #6 its packs.
		private static int[] Product_Rows()
		{
			// A broker named with a new Guid keeps this run's rows apart from rows left by earlier
			// runs.
			int broker = Db.Broker("Bids " + Guid.NewGuid());
			int customer = MakerRecords.Customer(broker);
			int portion = MakerRecords.Portion(broker);
			int vendor = MakerRecords.Vendor(broker);
			int other = MakerRecords.Vendor(broker);
			// The int that Db.Execute returns is taken as the new row's id everywhere in these
			// tests.
			int pack = Db.Execute("INSERT INTO Standard_Packs (Broker_ID, Standard_Pack_Name) VALUES (@p0, 'Case')", broker);
			// The Obvirex id is the first 20 hex digits of a Guid's "N" form, so it differs per
			// run; the second test reads it back from the row. Cost 30 and price 36 are the values
			// the update later replaces.
			int current = Db.Execute("INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification, Product_Cost, Product_Price, Vendor_ID) VALUES (@p0, @p1, @p2, 'PC-4', 30, 36, @p3)",
				customer, Guid.NewGuid().ToString("N").Substring(0, 20), portion, vendor);
			// -1 for weekly and 0 for monthly are the flags the replacement product must carry
			// over, read back as '-1|0'.
			Db.Execute("INSERT INTO Product_Bid_Schedule (Customer_Product_ID, Bid_Weekly, Bid_Monthly) VALUES (@p0, -1, 0)", current);
			int packs = Db.Execute("INSERT INTO Customer_Product_Packs (Customer_Product_ID, Acqusition_Pack_ID, Selling_Pack_ID, AP_To_SP) VALUES (@p0, @p1, @p1, '1')", current, pack);
			// Callers index this array by position, so the order of its entries must not change.
			return new int[] { broker, customer, portion, vendor, other, current, packs };
		}

		[Fact]
		public void Vendor_bids_an_item_in_a_master_bid_of_its_broker()
		{
			int[] rows = Product_Rows();
			PPDB_DAL_Bid_Maker maker = new PPDB_DAL_Bid_Maker();

			// The master bid's date has no time part, so it reads back as midnight; the vendor bid
			// below keeps its 09:15.
			int master = maker.Construct_Master_Bid_Collection(rows[0], new DateTime(2024, 6, 3), "June, week one").Master_Bid_ID;
			int bid = maker.Construct_Vendor_Bid(rows[3], master, new DateTime(2024, 6, 4, 9, 15, 0)).Vendor_Bid_ID;
			// Bid price 31.25 and last bid price 30 come back as text with four decimal places,
			// '31.2500|30.0000'.
			int item = maker.Construct_Vendor_Bid_Item(bid, rows[5], 31.25m, 30m).Vendor_Bid_Item_ID;

			// Each WHERE also names the parent ids, so a row written under the wrong broker,
			// vendor or master would make the scalar null and fail the compare.
			Assert.Equal("2024-06-03 00:00|June, week one", Db.Scalar("SELECT CONCAT(DATE_FORMAT(Master_Bid_Date, '%Y-%m-%d %H:%i'), '|', Master_Bid_Note) FROM Master_Bid_Collection WHERE Master_Bid_ID = @p0 AND Broker_ID = @p1", master, rows[0]));
			Assert.Equal("2024-06-04 09:15", Db.Scalar("SELECT DATE_FORMAT(Vendor_Bid_Date, '%Y-%m-%d %H:%i') FROM Vendor_Bid_Collection WHERE Vendor_Bid_Collection_ID = @p0 AND Vendor_ID = @p1 AND Master_Bid_ID = @p2", bid, rows[3], master));
			Assert.Equal("31.2500|30.0000", Db.Scalar("SELECT CONCAT(Bid_Price, '|', Last_Bid_Price) FROM Bid_Item WHERE Bid_Item_ID = @p0 AND Vendor_Bid_Collection_ID = @p1 AND Customer_Product_ID = @p2", item, bid, rows[5]));
		}

		[Fact]
		public void Updated_customer_product_is_archived_and_its_replacement_keeps_the_bid_schedule_and_packs()
		{
			int[] rows = Product_Rows();
			PPDB_DAL_Bid_Maker maker = new PPDB_DAL_Bid_Maker();
			// The old product's Obvirex id is passed on unchanged, because the check below finds
			// the replacement by it.
			string obvirex = (string)Db.Scalar("SELECT Product_Obvirex_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", rows[5]);

			int archive = maker.Construct_Product_Archive("Spring prices", new DateTime(2024, 3, 1), new DateTime(2024, 5, 31), rows[0]).Archive_ID;
			// Arguments in order: old product, archive, customer, Obvirex id, portion, vendor
			// code, cost 32, price 38.5, vendor, alternate vendor rows[4] with cost 31, and the
			// packs row.
			Update_Customer_Product_Return_Structure update = maker.Update_Customer_Product(rows[5], archive, rows[1], obvirex, rows[2], "PC-4B", 32m, 38.5m, rows[3], rows[4], 31m, rows[6]);

			Assert.Equal("Spring prices|2024-03-01|2024-05-31", Db.Scalar("SELECT CONCAT(History_Title, '|', DATE(Started), '|', DATE(Ended)) FROM Customer_Product_History WHERE Customer_Product_History_ID = @p0 AND Broker_ID = @p1", archive, rows[0]));
			// The old row is archived by pointing it at the history row, not by deleting it.
			Assert.Equal(archive, Db.Scalar("SELECT Customer_Product_History_ID FROM Customer_Product WHERE Customer_Product_ID = @p0", rows[5]));
			// The replacement must be the one row for this customer and Obvirex id whose history
			// id is NULL, and it must carry every new value.
			Assert.Equal(update.New_Customer_Product_ID, Db.Scalar("SELECT Customer_Product_ID FROM Customer_Product WHERE Customer_ID = @p0 AND Product_Obvirex_ID = @p1 AND Customer_Product_History_ID IS NULL AND Product_Portion_ID = @p2 AND Vendor_Product_Identification = 'PC-4B' AND Product_Cost = 32 AND Product_Price = 38.5 AND Vendor_ID = @p3 AND Alternate_Vendor_ID = @p4 AND Alternate_Vendor_Cost = 31", rows[1], obvirex, rows[2], rows[3], rows[4]));
			// The schedule id comes from the return structure; its row must belong to the new
			// product and keep the original flags.
			Assert.Equal("-1|0", Db.Scalar("SELECT CONCAT(Bid_Weekly, '|', Bid_Monthly) FROM Product_Bid_Schedule WHERE Product_Bid_Schedule_ID = @p0 AND Customer_Product_ID = @p1", update.Product_Bid_Schedule_ID, update.New_Customer_Product_ID));
			// The existing packs row is re-pointed at the new product rather than copied.
			Assert.Equal(update.New_Customer_Product_ID, Db.Scalar("SELECT Customer_Product_ID FROM Customer_Product_Packs WHERE Customer_Product_Packs_ID = @p0", rows[6]));
		}

		[Fact]
		public void Ids_that_are_not_there_are_refused_before_anything_is_written()
		{
			int[] rows = Product_Rows();
			PPDB_DAL_Bid_Maker maker = new PPDB_DAL_Bid_Maker();
			// A valid master, bid and archive are made first, so each refused call below differs
			// from a good one in a single id.
			int master = maker.Construct_Master_Bid_Collection(rows[0], DateTime.Today, "").Master_Bid_ID;
			int bid = maker.Construct_Vendor_Bid(rows[3], master, DateTime.Today).Vendor_Bid_ID;
			int archive = maker.Construct_Product_Archive("Summer prices", DateTime.Today, DateTime.Today, rows[0]).Archive_ID;
			// The Guid-bearing name marks any row a refused call might leave, for the counts
			// below.
			string name = "Refused " + Guid.NewGuid();

			// Adding 1000000 gives an id the test counts on not existing.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Master_Bid_Collection(rows[0] + 1000000, DateTime.Today, name));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Bid(rows[3], master + 1000000, DateTime.Today));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Bid_Item(bid, rows[5] + 1000000, 1m, 1m));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Product_Archive(name, DateTime.Today, DateTime.Today, rows[0] + 1000000));
			// Only the packs id is bad here; the other arguments need not be sensible, because the
			// call is expected to stop first.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Update_Customer_Product(rows[5], archive, rows[1], "", rows[2], "", 1m, 1m, rows[3], rows[4], 1m, rows[6] + 1000000));

			// The compare uses 0L because Assert.Equal compares boxed values and COUNT(*) comes
			// back as a 64-bit integer.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Master_Bid_Collection WHERE Master_Bid_Note = @p0", name));
			// Only the good vendor bid made above may exist for this vendor.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor_Bid_Collection WHERE Vendor_ID = @p0 AND Master_Bid_ID <> @p1", rows[3], master));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Bid_Item WHERE Vendor_Bid_Collection_ID = @p0", bid));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Customer_Product_History WHERE History_Title = @p0", name));
			// A single current product means the refused update neither archived the old row nor
			// added a replacement.
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Customer_Product WHERE Customer_ID = @p0 AND Customer_Product_History_ID IS NULL", rows[1]));
		}
	}
}
