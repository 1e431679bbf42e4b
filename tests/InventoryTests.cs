/*
 * Tests the inventory maker. A broker inventory is stored as a Vendor row flagged
 * As_Broker_Inventory with its own folder copied from the vendor template, plus an Inventory row
 * that ties it to a broker shipping address. Items are added to that inventory afterward. The
 * constructor sets up the temp folder tree and the settings the same way as the customer tests. It
 * then makes the broker and a shipping address, which each test uses as Broker and Dock.
 */
using System;
using System.IO;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Inventory;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Inventory;
using Xunit;

namespace Flash.Tests
{
	public class InventoryTests : IDisposable
	{
		private readonly string Root = Path.Combine(Path.GetTempPath(), "flash-inventory-" + Guid.NewGuid().ToString("N"));
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\MMS_PLUS\\Settings");
		/// <summary>
		/// Set in the constructor and not in an initializer, because Dock needs Broker's id first.
		/// </summary>
		private readonly int Broker;
		private readonly int Dock;

		public InventoryTests()
		{
			// The inventory maker reads its folder template from the Vendor template directory,
			// not the Customer one.
			string template = Path.Combine(Root, "install", "Resources", "Templates", "Vendor");
			Directory.CreateDirectory(template);
			File.WriteAllText(Path.Combine(template, "readme.txt"), "vendor template");
			foreach (string name in new string[] { "SQL_Server_User_ID", "SQL_Server_Password", "SQL_Connect_String" })
				Saved.Write(name, "");
			Saved.Write("Storage_Directory", Path.Combine(Root, "storage") + Path.DirectorySeparatorChar);
			Saved.Write("Install_Directory", Path.Combine(Root, "install"));
			Broker = Db.Broker("Inventory " + Guid.NewGuid());
			Dock = MakerRecords.Broker_Shipping_Address(Broker);
		}

		public void Dispose()
		{
			Saved.Restore();
			Directory.Delete(Root, true);
		}

		[Fact]
		public void Broker_inventory_is_a_vendor_with_its_folder_and_takes_items()
		{
			int portion = MakerRecords.Portion(Broker);
			PPDB_DAL_Inventory_Maker maker = new PPDB_DAL_Inventory_Maker();

			Create_Inventory_Return_Structure inventory = maker.Construct_Inventory(Broker, "Our warehouse", Dock);

			// A successful construction returns an empty Return_Message.
			Assert.Equal("", inventory.Return_Message);
			string dir = (string)Db.Scalar("SELECT Vendor_File_System_Dir FROM Vendor WHERE Vendor_ID = @p0", inventory.Vendor_ID);
			// The trailing 1 is As_Broker_Inventory, which marks this vendor row as the broker's
			// own inventory.
			Assert.Equal(Broker + "|Our warehouse|1", Db.Scalar(
				"SELECT CONCAT_WS('|', Broker_ID, Vendor_Name, As_Broker_Inventory) FROM Vendor WHERE Vendor_ID = @p0", inventory.Vendor_ID));
			Assert.Equal("vendor template", File.ReadAllText(Path.Combine(Root, "storage", dir, "readme.txt")));
			Assert.Equal(inventory.Vendor_ID + "|" + Dock, Db.Scalar(
				"SELECT CONCAT_WS('|', Vendor_ID, Broker_Shipping_Address_ID) FROM Inventory WHERE Inventory_ID = @p0", inventory.Inventory_ID));

			Create_Inventory_Item_Return_Structure item = maker.Construct_Inventory_Item(
				inventory.Inventory_ID, new DateTime(2024, 2, 1), new DateTime(2024, 4, 1), 12, 3.75m, 40.5m, portion, "Overstock");

			// The values read back in their stored forms: dates carry a time with milliseconds,
			// and money and weight carry four decimals. For example, 3.75m reads back as 3.7500
			// and 40.5m as 40.5000.
			Assert.Equal(inventory.Inventory_ID + "|2024-02-01 00:00:00.000|2024-04-01 00:00:00.000|12|3.7500|40.5000|" + portion + "|Overstock", Db.Scalar(
				"SELECT CONCAT_WS('|', Inventory_ID, Date_In, Date_Out_By, Quantity, Cost, Weight, Product_Portion_ID, Inventory_Reason) FROM Inventory_Item WHERE Inventory_Item_ID = @p0", item.Inventory_Item_ID));
		}

		[Fact]
		public void Unknown_ids_write_nothing_and_a_failing_step_gives_its_exception()
		{
			string name = "Store " + Guid.NewGuid();
			PPDB_DAL_Inventory_Maker maker = new PPDB_DAL_Inventory_Maker();

			// An unknown shipping address is refused before any vendor row is written, as the zero
			// count below shows.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Inventory(Broker, name, Dock + 1000000));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Vendor WHERE Vendor_Name = @p0", name));
			// Inventory id 0 is refused the same way, even though the portion is real.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Inventory_Item(
				0, DateTime.Today, DateTime.Today, 1, 1m, 1m, MakerRecords.Portion(Broker), ""));

			// When the Inventory step fails, the Vendor row written before it stays: the count
			// goes from 0 to 1.
			MakerRecords.Without("Inventory", () =>
				Assert.Throws<PPDB_DAL_Create_Inventory_Exception>(() => maker.Construct_Inventory(Broker, name, Dock)));
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Vendor WHERE Vendor_Name = @p0", name));
		}
	}
}
