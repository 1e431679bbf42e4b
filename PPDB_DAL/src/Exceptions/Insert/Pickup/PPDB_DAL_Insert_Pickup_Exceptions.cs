/*
 * Declares three ApplicationException subclasses, one for each pickup-creation failure their names
 * give. Each is built from a message string alone, so a cause can only be passed along inside that
 * text.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Pickup
{
	public class PPDB_DAL_Create_Customer_Pickup_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Pickup_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Pickup_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Pickup_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_Pickup_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_Pickup_Exception(string message) : base(message)
		{
		}
	}
}
