/*
 * Tests PPDB_DAL_Product_Maker's inserts directly against the database. It covers broker products
 * with a portion and a comment, customer products with one or two vendors plus their bid schedule
 * and pack rows, and the refusal of ids that have no row. Each written value is read back by a
 * query whose WHERE clause pins the expected columns, so a wrong column yields no row instead of a
 * match.
 */
using System;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Product;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL_Product_Maker: broker products, their portions and comments, and customer products.
	public class ProductMakerTests
	{
		// The rows a customer product points at: #0 customer, #1 portion, #2 vendor, #3 another vendor,
		// #4 a case pack, #5 an each pack.
		private static int[] Product_Rows()
		{
			// A fresh broker per call means the rows share nothing with other tests.
			int broker = Db.Broker("Products " + Guid.NewGuid());
			return new int[]
			{
				MakerRecords.Customer(broker),
				MakerRecords.Portion(broker),
				MakerRecords.Vendor(broker),
				MakerRecords.Vendor(broker),
				Db.Execute("INSERT INTO Standard_Packs (Broker_ID, Standard_Pack_Name) VALUES (@p0, 'Case')", broker),
				Db.Execute("INSERT INTO Standard_Packs (Broker_ID, Standard_Pack_Name) VALUES (@p0, 'Each')", broker)
			};
		}

		private static string Obvirex()
		{
			// Twenty hex digits of a new Guid give a Product_Obvirex_ID unique enough to find the
			// row again.
			return Guid.NewGuid().ToString("N").Substring(0, 20);
		}

		[Fact]
		public void Broker_product_gets_a_portion_and_a_dated_comment()
		{
			int broker = Db.Broker("Products " + Guid.NewGuid());
			int storage = Db.Execute("INSERT INTO Storage_Types (Broker_ID, Storage_Name) VALUES (@p0, 'Frozen')", broker);
			int food = Db.Execute("INSERT INTO Food_Non_Food_Item_Types (Broker_ID, Food_Non_Food_Name) VALUES (@p0, 'Food')", broker);
			PPDB_DAL_Product_Maker maker = new PPDB_DAL_Product_Maker();
			int product_id = 0;

			// The ref argument also receives the new broker product id, which is checked against
			// the returned one below.
			int product = maker.Construct_Broker_Product(broker, "Shrimp 21/25", storage, food, ref product_id).Broker_Product_ID;
			// The TRUE passed here is the value read back from Sold_Random_Weight.
			int portion = maker.Construct_Product_Portion(product, DB_BOOLS.TRUE, "5 lb bag").Product_Portion_ID;
			// A date before SQL Server's range fails the call, and the maker's connection is closed for the next one.
			Assert.Throws<PPDB_DAL.Exceptions.Insert.Product.PPDB_DAL_Insert_Product_Portion_Commants_Exception>(() => maker.Construct_Product_Portion_Comment(portion, "Undated", "", new DateTime()));
			int comment = maker.Construct_Product_Portion_Comment(portion, "Up 5% from next month", "Supplier note", new DateTime(2024, 3, 5, 14, 30, 0)).Product_Portion_Comments_ID;

			Assert.Equal(product, product_id);
			Assert.Equal("Shrimp 21/25", Db.Scalar("SELECT Broker_Product_Description FROM Broker_Product WHERE Broker_Product_ID = @p0 AND Broker_ID = @p1 AND Product_Storage_Type = @p2 AND Food_Non_Food_Item = @p3", product, broker, storage, food));
			// DB_BOOLS.TRUE is stored as -1.
			Assert.Equal(-1, Db.Scalar("SELECT Sold_Random_Weight FROM Product_Portion WHERE Product_Portion_ID = @p0 AND Broker_Product_ID = @p1 AND Portion_Description = '5 lb bag'", portion, product));
			// The comment date is compared only to the minute.
			Assert.Equal("Up 5% from next month|Supplier note|2024-03-05 14:30", Db.Scalar("SELECT CONCAT(Comment, '|', Commant_Title, '|', DATE_FORMAT(Commant_Date, '%Y-%m-%d %H:%i')) FROM Product_Portion_Comments WHERE Product_Portion_Comments_ID = @p0 AND Product_Portion_ID = @p1", comment, portion));
		}

		[Fact]
		public void Customer_product_is_written_with_its_bid_schedule_and_packs_from_one_vendor_or_two()
		{
			int[] rows = Product_Rows();
			PPDB_DAL_Product_Maker maker = new PPDB_DAL_Product_Maker();
			string single_id = Obvirex(), double_id = Obvirex();

			// With one vendor, the weekly bid is TRUE and the monthly FALSE, the case pack is
			// acquired and the each pack sold, and the ratio is 6.
			Create_Customer_Product_Return_Structure single = maker.Construct_Customer_Product_With_Single_Vendor(rows[0], single_id, rows[1], "CG-100", 10.25m, 12.5m, rows[2], DB_BOOLS.TRUE, DB_BOOLS.FALSE, rows[4], rows[5], "6");
			// With two vendors, the flags and packs are swapped and the ratio is 1/6, with rows[3]
			// as the alternate vendor at cost 19.5.
			Create_Customer_Product_Return_Structure two = maker.Construct_Customer_Product_With_Double_Vendor(rows[0], double_id, rows[1], "CG-101", 20m, 24m, rows[2], DB_BOOLS.FALSE, DB_BOOLS.TRUE, rows[5], rows[4], "1/6", rows[3], 19.5m);

			// The single-vendor row has no alternate vendor and no history.
			Assert.Equal(single.Customer_Product_ID, Db.Scalar("SELECT Customer_Product_ID FROM Customer_Product WHERE Customer_ID = @p0 AND Product_Obvirex_ID = @p1 AND Product_Portion_ID = @p2 AND Vendor_Product_Identification = 'CG-100' AND Product_Cost = 10.25 AND Product_Price = 12.5 AND Vendor_ID = @p3 AND Alternate_Vendor_ID IS NULL AND Customer_Product_History_ID IS NULL", rows[0], single_id, rows[1], rows[2]));
			// TRUE and FALSE read back as -1 and 0.
			Assert.Equal("-1|0", Db.Scalar("SELECT CONCAT(Bid_Weekly, '|', Bid_Monthly) FROM Product_Bid_Schedule WHERE Product_Bid_Schedule_ID = @p0 AND Customer_Product_ID = @p1", single.Product_Bid_Schedule_ID, single.Customer_Product_ID));
			// The acquisition pack, selling pack and their ratio text, in that order.
			Assert.Equal(rows[4] + "|" + rows[5] + "|6", Db.Scalar("SELECT CONCAT(Acqusition_Pack_ID, '|', Selling_Pack_ID, '|', AP_To_SP) FROM Customer_Product_Packs WHERE Customer_Product_Packs_ID = @p0 AND Customer_Product_ID = @p1", single.Product_Packs_ID, single.Customer_Product_ID));

			// The double-vendor row keeps its own cost and price apart from the alternate vendor's
			// cost.
			Assert.Equal(two.Customer_Product_ID, Db.Scalar("SELECT Customer_Product_ID FROM Customer_Product WHERE Customer_ID = @p0 AND Product_Obvirex_ID = @p1 AND Product_Cost = 20 AND Product_Price = 24 AND Vendor_ID = @p2 AND Alternate_Vendor_ID = @p3 AND Alternate_Vendor_Cost = 19.5", rows[0], double_id, rows[2], rows[3]));
			Assert.Equal("0|-1", Db.Scalar("SELECT CONCAT(Bid_Weekly, '|', Bid_Monthly) FROM Product_Bid_Schedule WHERE Product_Bid_Schedule_ID = @p0 AND Customer_Product_ID = @p1", two.Product_Bid_Schedule_ID, two.Customer_Product_ID));
			Assert.Equal(rows[5] + "|" + rows[4] + "|1/6", Db.Scalar("SELECT CONCAT(Acqusition_Pack_ID, '|', Selling_Pack_ID, '|', AP_To_SP) FROM Customer_Product_Packs WHERE Customer_Product_Packs_ID = @p0 AND Customer_Product_ID = @p1", two.Product_Packs_ID, two.Customer_Product_ID));
		}

		[Fact]
		public void Ids_that_are_not_there_are_refused_before_anything_is_written()
		{
			int[] rows = Product_Rows();
			// Product_Rows does not return its broker, so it is read from the customer row.
			int broker = (int)Db.Scalar("SELECT Broker_ID FROM Customer WHERE Customer_ID = @p0", rows[0]);
			int storage = Db.Execute("INSERT INTO Storage_Types (Broker_ID, Storage_Name) VALUES (@p0, 'Dry')", broker);
			PPDB_DAL_Product_Maker maker = new PPDB_DAL_Product_Maker();
			string name = "Refused " + Guid.NewGuid(), id = Obvirex();
			int product_id = 0;

			// Each call below has exactly one id raised by a million past a row just made; here
			// the storage id fills the food type slot, so only that id can trigger the refusal.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Broker_Product(broker, name, storage, storage + 1000000, ref product_id));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Product_Portion(rows[1] + 1000000, DB_BOOLS.FALSE, name));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Product_Portion_Comment(rows[1] + 1000000, name, "", DateTime.Now));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer_Product_With_Single_Vendor(rows[0], id, rows[1], "", 1m, 2m, rows[2], DB_BOOLS.FALSE, DB_BOOLS.FALSE, rows[4], rows[5] + 1000000, ""));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer_Product_With_Double_Vendor(rows[0], id, rows[1], "", 1m, 2m, rows[2], DB_BOOLS.FALSE, DB_BOOLS.FALSE, rows[4], rows[5], "", rows[3] + 1000000, 1m));

			// No row with the test's name or id exists afterwards, so each check ran before any
			// insert.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Broker_Product WHERE Broker_Product_Description = @p0", name));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Product_Portion WHERE Portion_Description = @p0", name));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Product_Portion_Comments WHERE Comment = @p0", name));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Customer_Product WHERE Product_Obvirex_ID = @p0", id));
		}
	}
}
