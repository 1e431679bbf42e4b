/*
 * Declares fifteen ApplicationException subclasses, one for each failed customer lookup their
 * names give: root details, billing and shipping addresses, contacts, products, contracts,
 * invoices, credit memos, pickups and default terms. All share one shape: a constructor that
 * forwards a message to the base class and nothing else. They differ only in type, so a handler
 * can catch them one by one or all together as ApplicationException. None carries an inner
 * exception or extra data, so whoever throws one must write anything about the cause into the
 * message.
 */
using System;
namespace PPDB_DAL.Exceptions.Select.Customer
{
	public class PPDB_DAL_Get_Customer_Billing_Address_Details_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Billing_Address_Details_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The details and list lookups for billing addresses get separate types, and so do those for
	/// shipping addresses, so a handler can tell a single-record failure from a list failure by
	/// type alone.
	/// </summary>
	public class PPDB_DAL_Get_Customer_Billing_Addresses_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Billing_Addresses_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Contact_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Contact_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Credit_Memo_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Credit_Memo_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Default_Terms_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Default_Terms_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Invoice_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Invoice_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Pickup_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Pickup_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Product_Details_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Product_Details_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Product_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Product_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Root_Details_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Root_Details_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Shipping_Address_Details_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Shipping_Address_Details_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The time-based and volume-based contract lists get separate types, so a handler can tell the
	/// two lookups apart without reading the message.
	/// </summary>
	public class PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Customer_Volume_Based_Contracts_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Volume_Based_Contracts_List_Exception(string message) : base(message)
		{
		}
	}
}
