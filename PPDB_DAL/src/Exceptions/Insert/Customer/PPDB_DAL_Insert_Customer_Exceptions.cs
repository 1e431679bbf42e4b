/*
 * Defines the exception types for customer creation, the inserts around it such as addresses,
 * contacts, groups and types, and later updates to customer fields. Every type derives directly
 * from ApplicationException and keeps only the message given to its constructor, with no inner
 * exception. Several names repeat types declared in the Broker and Vendor namespaces, so the
 * imported namespace decides which type a catch clause refers to.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Customer
{
	public class PPDB_DAL_Insert_Customer_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Distinct from PPDB_DAL_Insert_Customer_Exception above, so a handler for one does not catch
	/// the other.
	/// </summary>
	public class PPDB_DAL_Create_Customer_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Same name as the address types in the Broker and Vendor namespaces, but a separate type.
	/// </summary>
	public class PPDB_DAL_Insert_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Shipping_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Shipping_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Billing_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Billing_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Contact_Person_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Contact_Person_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Contact_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Contact_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Exception(string message) : base(message)
		{
		}
	}
	
	/// <summary>
	/// Repeats a name used in the Broker and Vendor namespaces; only this namespace's copy is
	/// caught by a clause that resolves here.
	/// </summary>
	public class PPDB_DAL_Insert_Terms_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Terms_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Person_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Person_Exception(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The update failures sit in this Insert.Customer namespace alongside the insert failures, so
	/// one import covers both.
	/// </summary>
	public class PPDB_DAL_Update_Customer_Tax_Center_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Tax_Center_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Customer_Primary_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Primary_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Customer_Terms_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Terms_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Customer_QuickBooks_Alias_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_QuickBooks_Alias_Exception(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Creating a group or type is a separate failure from adding a customer to one; the Into_Group
	/// and Into_Type types below cover that second step.
	/// </summary>
	public class PPDB_DAL_Insert_Customer_Group_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Group_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Type_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Type_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Into_Group_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Into_Group_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Into_Type_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Into_Type_Exception(string message) : base(message)
		{
		}
	}
}
