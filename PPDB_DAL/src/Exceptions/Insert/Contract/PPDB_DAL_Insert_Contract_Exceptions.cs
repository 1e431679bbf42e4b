/*
 * Defines seven exception types for creating contracts: a general one, plain time and volume ones,
 * and customer and vendor variants of each. None derives from another, so catching
 * PPDB_DAL_Create_Contract_Exception does not catch the time or volume failures.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Contract
{
	public class PPDB_DAL_Create_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Contract_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The customer and vendor forms are distinct types, which lets a handler tell the two sides
	/// apart by type alone.
	/// </summary>
	public class PPDB_DAL_Create_Customer_Time_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Time_Contract_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Customer_Volume_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Volume_Contract_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Time_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Time_Contract_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_Time_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_Time_Contract_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_Volume_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_Volume_Contract_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Volume_Contract_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Volume_Contract_Exception(string message) : base(message)
		{
		}
	}
}
