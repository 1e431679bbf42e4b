/*
 * Defines seven exception types under the Insert.Bid namespace, covering archiving, creating bids
 * and bid items, and reading a product bid schedule. Each derives from ApplicationException and
 * only forwards a message to it.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Bid
{
	public class PPDB_DAL_Archive_Customer_Product_Exception : ApplicationException
	{
		public PPDB_DAL_Archive_Customer_Product_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Master_Bid_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Master_Bid_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Product_Archive_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Product_Archive_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_Bid_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_Bid_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_Bid_Item_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_Bid_Item_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Product_Bid_Schedule_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Product_Bid_Schedule_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Although its name speaks of an update of customer product packs, it lives in this namespace,
	/// so a handler needs PPDB_DAL.Exceptions.Insert.Bid in scope to catch it.
	/// </summary>
	public class PPDB_DAL_Update_Customer_Product_Packs_Product_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Product_Packs_Product_Exception(string message) : base(message)
		{
		}
	}
}
