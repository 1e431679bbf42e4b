/*
 * Defines three exception types for inventory inserts: creating a broker as a vendor, an
 * inventory, and an inventory item. Each wraps only a message over ApplicationException.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Inventory
{
	public class PPDB_DAL_Create_Broker_As_Vendor_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Broker_As_Vendor_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Inventory_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Inventory_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Inventory_Item_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Inventory_Item_Exception(string message) : base(message)
		{
		}
	}
}
