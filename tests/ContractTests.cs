/*
 * Checks PPDB_DAL_Contract_Maker, which builds each contract as a chain of rows. A Contract row
 * comes first, then a time- or volume-based row pointing at it, then a customer or vendor row
 * pointing at that row together with the portion. The tests follow the chain through the ids in
 * each return structure and read every row back with CONCAT_WS. The last test shows absent
 * customer or portion ids refused with no Contract row written. It also shows that a failing
 * volume-based insert raises its step's exception but leaves the Contract row already written.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Contract;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Contract;
using Xunit;

namespace Flash.Tests
{
	/// <summary>
	/// Each test makes its own broker, so customers, vendors and portions are not shared between
	/// tests.
	/// </summary>
	public class ContractTests
	{
		/// <summary>
		/// Fixed dates let the read-back strings, which show dates with a time and milliseconds, be
		/// written out in full.
		/// </summary>
		private readonly DateTime Start = new DateTime(2024, 3, 1);
		private readonly DateTime End = new DateTime(2024, 8, 31);

		[Fact]
		public void Customer_contracts_by_time_and_by_volume_are_recorded()
		{
			int broker = Db.Broker("Contracts " + Guid.NewGuid());
			int customer = MakerRecords.Customer(broker);
			int portion = MakerRecords.Portion(broker);
			// Twenty hex digits from a Guid give a contract number unique to this run, which the
			// counts in the last test rely on.
			string number = Guid.NewGuid().ToString("N").Substring(0, 20);

			// After the customer and portion come start, end, note, number, reminder days 14 and
			// fixed price 12.3456, which is stored to four places.
			Create_Customer_Time_Contract_Return_Structure time = new PPDB_DAL_Contract_Maker().Construct_Customer_Time_Based_Contract(
				customer, portion, Start, End, "Summer price", number, 14, 12.3456m);

			Assert.Equal("", time.Return_Message);
			// Midnight dates read back as '2024-03-01 00:00:00.000', the column's text form.
			Assert.Equal("2024-03-01 00:00:00.000|2024-08-31 00:00:00.000|Summer price|" + number + "|14", Db.Scalar(
				"SELECT CONCAT_WS('|', Contract_Start_Date, Contract_End_Date, Contract_Note, Contract_Number, Contract_Reminder_Days) FROM Contract WHERE Contract_ID = @p0", time.Contract_ID));
			Assert.Equal(time.Contract_ID + "|12.3456", Db.Scalar(
				"SELECT CONCAT_WS('|', Contract_ID, Contract_Fixed_Price) FROM Time_Based_Contract WHERE Time_Based_Contract_ID = @p0", time.Time_Based_Contract_ID));
			Assert.Equal(customer + "|" + time.Time_Based_Contract_ID + "|" + portion, Db.Scalar(
				"SELECT CONCAT_WS('|', Customer_ID, Time_Based_Contract_ID, Product_Portion_ID) FROM Customer_Time_Based_Contract WHERE Customer_Time_Based_Contract_ID = @p0", time.Customer_Time_Based_Contract_ID));

			// The 'V' suffix gives the volume contract a number of its own, which is then read
			// back to find it.
			Create_Customer_Volume_Contract_Return_Structure volume = new PPDB_DAL_Contract_Maker().Construct_Customer_Volume_Based_Contract(
				customer, portion, Start, End, "Volume deal", number + "V", 7, 500, 0.25m);

			Assert.Equal(number + "V", Db.Scalar("SELECT Contract_Number FROM Contract WHERE Contract_ID = @p0", volume.Contract_ID));
			// Volume 500 and discount 0.25 read back as '500|0.2500'.
			Assert.Equal(volume.Contract_ID + "|500|0.2500", Db.Scalar(
				"SELECT CONCAT_WS('|', Contract_ID, Volume, Discount) FROM Volume_Based_Contract WHERE Volume_Based_Contract_ID = @p0", volume.Volume_Based_Contract_ID));
			Assert.Equal(customer + "|" + volume.Volume_Based_Contract_ID + "|" + portion, Db.Scalar(
				"SELECT CONCAT_WS('|', Customer_ID, Volume_Based_Contract_ID, Product_Portion_ID) FROM Customer_Volume_Based_Contract WHERE Customer_Volume_Based_Contract_ID = @p0", volume.Customer_Volume_Based_Contract_ID));
		}

		[Fact]
		public void Vendor_contracts_by_time_and_by_volume_are_recorded()
		{
			int broker = Db.Broker("Contracts " + Guid.NewGuid());
			int vendor = MakerRecords.Vendor(broker);
			int portion = MakerRecords.Portion(broker);

			// Vendor contract numbers include the broker id, which belongs to this test's broker
			// alone.
			Create_Vendor_Time_Contract_Return_Structure time = new PPDB_DAL_Contract_Maker().Construct_Vendor_Time_Based_Contract(
				vendor, portion, Start, End, "Fixed cost", "VT-" + broker, 30, 9.5m);

			Assert.Equal(time.Contract_ID + "|9.5000", Db.Scalar(
				"SELECT CONCAT_WS('|', Contract_ID, Contract_Fixed_Price) FROM Time_Based_Contract WHERE Time_Based_Contract_ID = @p0", time.Time_Based_Contract_ID));
			Assert.Equal(vendor + "|" + time.Time_Based_Contract_ID + "|" + portion, Db.Scalar(
				"SELECT CONCAT_WS('|', Vendor_ID, Time_Based_Contract_ID, Product_Portion_ID) FROM Vendor_Time_Based_Contract WHERE Vendor_Time_Based_Contract_ID = @p0", time.Vendor_Time_Based_Contract_ID));

			Create_Vendor_Volume_Contract_Return_Structure volume = new PPDB_DAL_Contract_Maker().Construct_Vendor_Volume_Based_Contract(
				vendor, portion, Start, End, "Rebate", "VV-" + broker, 30, 1000, 0.1m);

			Assert.Equal(volume.Contract_ID + "|1000|0.1000", Db.Scalar(
				"SELECT CONCAT_WS('|', Contract_ID, Volume, Discount) FROM Volume_Based_Contract WHERE Volume_Based_Contract_ID = @p0", volume.Volume_Based_Contract_ID));
			Assert.Equal(vendor + "|" + volume.Volume_Based_Contract_ID + "|" + portion, Db.Scalar(
				"SELECT CONCAT_WS('|', Vendor_ID, Volume_Based_Contract_ID, Product_Portion_ID) FROM Vendor_Volume_Based_Contract WHERE Vendor_Volume_Based_Contract_ID = @p0", volume.Vendor_Volume_Based_Contract_ID));
		}

		[Fact]
		public void Unknown_ids_write_nothing_and_a_failing_step_keeps_the_steps_before_it()
		{
			int broker = Db.Broker("Contracts " + Guid.NewGuid());
			int customer = MakerRecords.Customer(broker);
			int vendor = MakerRecords.Vendor(broker);
			int portion = MakerRecords.Portion(broker);
			string number = Guid.NewGuid().ToString("N").Substring(0, 20);
			PPDB_DAL_Contract_Maker maker = new PPDB_DAL_Contract_Maker();

			// customer + 1000000 is taken as an absent customer.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Customer_Time_Based_Contract(
				customer + 1000000, portion, Start, End, "", number, 1, 1m));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Volume_Based_Contract(
				vendor, portion + 1000000, Start, End, "", number, 1, 1, 1m));
			// Both refused calls used the same number, so a zero count shows that neither wrote
			// its Contract row.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Contract WHERE Contract_Number = @p0", number));

			// The same number is reused here, so the count below can find the Contract row this
			// call writes before its volume step fails.
			MakerRecords.Without("Volume_Based_Contract", () =>
			{
				var e = Assert.Throws<PPDB_DAL_Create_Volume_Contract_Exception>(() => maker.Construct_Customer_Volume_Based_Contract(
					customer, portion, Start, End, "", number, 1, 1, 1m));
				Assert.Contains("volume based contract", e.Message);
			});
			// One row: the Contract written by the failed call stays, because its earlier step is
			// not undone.
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Contract WHERE Contract_Number = @p0", number));
		}
	}
}
