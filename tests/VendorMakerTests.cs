/*
 * Runs the vendor maker against a live database and reads the results back with direct SQL through
 * Db.Scalar. Each test makes its own broker under a Guid name, so rows from other runs never match
 * its queries. xUnit builds a new instance for each test, so the constructor and Dispose wrap
 * every single test. One test checks that a vendor's groups, types and alias are stored. One
 * checks that bad ids throw before any row is written. One checks that a failed group insert
 * raises the group's own exception.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Vendor;
using PPDB_DAL.Makers;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL_Vendor_Maker's groups, types and QuickBooks alias, and the checks of its calls. (Creating a
	// vendor with its folder, terms, address, fax and contact is tested through New_Vendor.)
	public class VendorMakerTests : IDisposable
	{
		// The maker reads the MMS_PLUS settings when it is made; none of these calls uses them.
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\MMS_PLUS\\Settings");

		/// <summary>
		/// Writes an empty string to each of the five settings before the maker is built, and
		/// Dispose puts back what the snapshot holds.
		/// </summary>
		public VendorMakerTests()
		{
			foreach (string name in new string[] { "Storage_Directory", "SQL_Server_User_ID", "SQL_Server_Password", "SQL_Connect_String", "Install_Directory" })
				Saved.Write(name, "");
		}

		public void Dispose()
		{
			Saved.Restore();
		}

		[Fact]
		public void Vendor_joins_a_group_and_a_type_of_its_broker_and_takes_a_QuickBooks_alias()
		{
			int broker = Db.Broker("Vendors " + Guid.NewGuid());
			int vendor = MakerRecords.Vendor(broker);
			PPDB_DAL_Vendor_Maker maker = new PPDB_DAL_Vendor_Maker();

			// Each Construct call returns an object whose id field names the new row, and the two
			// join calls below need those ids.
			int group = maker.Construct_Vendor_Group(broker, "Produce", "Fresh fruit and vegetables").Vendor_Group_ID;
			int type = maker.Construct_Vendor_Type(broker, "Local", "Within a day's drive").Vendor_Type_ID;
			int in_group = maker.Construct_Vendor_Into_Group(vendor, group).Vendor_Into_Group_ID;
			int in_type = maker.Construct_Vendor_Into_Type(vendor, type).Vendor_Into_Type_ID;
			maker.Update_Vendor_QuickBooks_Alias(vendor, "PRODUCE CO");

			// CONCAT with '|' checks name and description in one query, and the Broker_ID filter
			// proves the group was stored under this broker.
			Assert.Equal("Produce|Fresh fruit and vegetables", Db.Scalar("SELECT CONCAT(Vendor_Group_Name, '|', Vendor_Group_Description) FROM Vendor_Group WHERE Vendor_Group_ID = @p0 AND Broker_ID = @p1", group, broker));
			Assert.Equal("Local|Within a day's drive", Db.Scalar("SELECT CONCAT(Vendor_Type_Name, '|', Vendor_Type_Description) FROM Vendor_Type WHERE Vendor_Type_ID = @p0 AND Broker_ID = @p1", type, broker));
			// The join row is found by the id the maker returned plus the vendor, and it must
			// point at the group made above.
			Assert.Equal(group, Db.Scalar("SELECT Vendor_Group_ID FROM Vendor_Vendor_Group WHERE Vendor_Vendor_Group_ID = @p0 AND Vendor_ID = @p1", in_group, vendor));
			Assert.Equal(type, Db.Scalar("SELECT Vendor_Type_ID FROM Vendor_Vendor_Type WHERE Vendor_Vendor_Type_ID = @p0 AND Vendor_ID = @p1", in_type, vendor));
			Assert.Equal("PRODUCE CO", Db.Scalar("SELECT Vendor_QuickBooks_Alias FROM Vendor WHERE Vendor_ID = @p0", vendor));
		}

		[Fact]
		public void Ids_that_are_not_there_are_refused_before_anything_is_written()
		{
			int broker = Db.Broker("Vendors " + Guid.NewGuid());
			int vendor = MakerRecords.Vendor(broker);
			PPDB_DAL_Vendor_Maker maker = new PPDB_DAL_Vendor_Maker();
			int group = maker.Construct_Vendor_Group(broker, "Dairy", "").Vendor_Group_ID;
			int type = maker.Construct_Vendor_Type(broker, "National", "").Vendor_Type_ID;
			// An id far above the new broker's (broker 42 gives 1000042); it is used as a broker,
			// a terms and a vendor id that no row has.
			int missing = broker + 1000000;
			string name = "Refused " + Guid.NewGuid();
			int vendor_id = 0;

			// vendor_id starts at 0 and is passed by ref; the call must throw before a vendor
			// named name exists.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor(missing, name, ref vendor_id, 0m));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Terms(vendor, missing));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Into_Group(vendor, group + 1000000));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Vendor_Into_Type(vendor, type + 1000000));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Update_Vendor_QuickBooks_Alias(missing, name));

			// COUNT comes back boxed as a 64-bit integer, so the expected value is 0L; a boxed int
			// 0 would not be equal. The four counts show that none of the refused calls wrote a
			// row.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor WHERE Vendor_Name = @p0", name));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor_Terms WHERE Vendor_ID = @p0", vendor));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor_Vendor_Group WHERE Vendor_ID = @p0", vendor));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor_Vendor_Type WHERE Vendor_ID = @p0", vendor));
		}

		[Fact]
		public void Group_that_cannot_be_written_is_reported_as_the_groups_failure()
		{
			int broker = Db.Broker("Vendors " + Guid.NewGuid());
			PPDB_DAL_Vendor_Maker maker = new PPDB_DAL_Vendor_Maker();

			MakerRecords.Without("Vendor_Group", () =>
			{
				// Inside Without for Vendor_Group, the insert must raise the group's own insert
				// exception, and its message must contain "Unable to insert".
				var e = Assert.Throws<PPDB_DAL_Insert_Vendor_Group_Exception>(() => maker.Construct_Vendor_Group(broker, "Seafood", ""));
				Assert.Contains("Unable to insert", e.Message);
			});
			// The same call after Without returns shows the maker still inserts a group.
			Assert.True(maker.Construct_Vendor_Group(broker, "Seafood", "").Vendor_Group_ID > 0);
		}
	}
}
