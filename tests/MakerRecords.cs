/*
 * Inserts the minimal rows that the maker tests point at, each for a given broker and answering
 * the new row's id, and runs an action while one table is renamed away so that writes to it fail.
 */
using System;

namespace Flash.Tests
{
	// The rows that the makers' jobs point at, put in with SQL, and a table taken away for a step
	// that must fail.
	public static class MakerRecords
	{
		public static int Customer(int broker)
		{
			// A Guid in the name keeps each inserted customer's name distinct across runs.
			return Db.Execute("INSERT INTO Customer (Broker_ID, Customer_Name) VALUES (@p0, @p1)", broker, "Customer " + Guid.NewGuid());
		}

		public static int Vendor(int broker)
		{
			return Db.Execute("INSERT INTO Vendor (Broker_ID, Vendor_Name) VALUES (@p0, @p1)", broker, "Vendor " + Guid.NewGuid());
		}

		public static int Portion(int broker)
		{
			int product = Db.Execute("INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description) VALUES (@p0, 'Green beans')", broker);
			return Db.Execute("INSERT INTO Product_Portion (Broker_Product_ID, Portion_Description) VALUES (@p0, '6/10 can')", product);
		}

		public static int Broker_Shipping_Address(int broker)
		{
			int address = Db.Execute("INSERT INTO Address (Address_Street_Name, Address_City) VALUES ('Dock Road', 'Springfield')");
			return Db.Execute("INSERT INTO Broker_Shipping_Address (Broker_ID, Address_ID) VALUES (@p0, @p1)", broker, address);
		}

		public static void Without(string table, Action action)
		{
			Db.Execute("RENAME TABLE " + table + " TO " + table + "_Away");
			try
			{
				action();
			}
			finally
			{
				// This runs whether or not the action throws, so the table is back under its own
				// name even when the expected exception escapes.
				Db.Execute("RENAME TABLE " + table + "_Away TO " + table);
			}
		}
	}
}
