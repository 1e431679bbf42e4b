/*
 * Defines one exception type for each failure reported by the broker-side data layer, covering
 * inserts of broker and shared records plus a few updates. Each type derives directly from
 * ApplicationException and carries only a message string, so callers turn a lower-level failure
 * into one of these by building a new message, as the maker code in this document does with a
 * prefix plus the caught exception's Message. There is no shared base type apart from
 * ApplicationException, so code that handles several of these must catch each one or catch
 * ApplicationException as a whole.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Broker
{
	/// <summary>
	/// Raised when the broker record itself cannot be inserted; a handler for any of the narrower
	/// broker types below will not catch it, because none of them derives from this class.
	/// </summary>
	public class PPDB_DAL_Insert_Broker_Exception : ApplicationException
	{
		/// <summary>
		/// The message passes unchanged to ApplicationException, so Message returns it as given.
		/// InnerException stays null because no constructor accepts one.
		/// </summary>
		public PPDB_DAL_Insert_Broker_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Bid_Template_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Bid_Template_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Bid_Template_Item_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Bid_Template_Item_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Accounting_Centers_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Accounting_Centers_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Account_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Account_Status_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Types with this same name also exist in the Customer and Vendor namespaces. They are
	/// separate types, so a catch for this one does not catch the others, and importing two of
	/// those namespaces makes the short name ambiguous.
	/// </summary>
	public class PPDB_DAL_Insert_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Broker_Actions_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Actions_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Broker_Default_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Default_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Broker_Invoice_Sequence_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Invoice_Sequence_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Broker_Remittance_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Remittance_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Broker_Shipping_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Shipping_Address_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Separate from PPDB_DAL_Insert_System_Settings_Exception below. The two types are not
	/// related, so each needs its own catch clause.
	/// </summary>
	public class PPDB_DAL_Insert_Broker_System_Settings_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_System_Settings_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Credentials_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Credentials_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Credit_Memo_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Credit_Memo_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Floating_Broker_Fees_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Floating_Broker_Fees_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Invoice_Note_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Invoice_Note_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Invoice_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Invoice_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Permissions_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Permissions_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The Customer and Vendor namespaces declare their own PPDB_DAL_Insert_Person_Exception, so
	/// the namespace picks which one a catch clause matches.
	/// </summary>
	public class PPDB_DAL_Insert_Person_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Person_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Pickup_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Pickup_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_PO_Note_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_PO_Note_Exception(string message) : base(message)
		{
		}
	}
	
	public class PPDB_DAL_Insert_Static_Broker_Fees_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Static_Broker_Fees_Exception(string message) : base(message)
		{
		}
	}

	public class PPDB_DAL_Insert_Storage_Types_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Storage_Types_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_System_Settings_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_System_Settings_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_System_User_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_System_User_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Tax_Centers_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Tax_Centers_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// A third type with this name appears in both the Customer and Vendor namespaces, and each
	/// copy must be caught separately.
	/// </summary>
	public class PPDB_DAL_Insert_Terms_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Terms_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_User_Permissions_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_User_Permissions_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Food_Non_Food_Types_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Food_Non_Food_Types_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Standard_Pack_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Standard_Pack_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Update failures are also declared in this Insert.Broker namespace, so code catching them
	/// must import or fully qualify this namespace.
	/// </summary>
	public class PPDB_DAL_Update_Broker_Actions_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Broker_Actions_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Broker_Default_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Broker_Default_Status_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Broker_Name_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Broker_Name_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Not related to the two system-settings insert types above, so a handler for those will not
	/// catch this update failure.
	/// </summary>
	public class PPDB_DAL_Update_System_Settings_Purchasing_Tax_Exception : ApplicationException
	{
		public PPDB_DAL_Update_System_Settings_Purchasing_Tax_Exception(string message) : base(message)
		{
		}
	}
}
