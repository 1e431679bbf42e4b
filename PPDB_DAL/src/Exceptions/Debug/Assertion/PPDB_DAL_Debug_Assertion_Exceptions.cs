/*
 * Defines 52 exception types under the Debug.Assertion namespace: 51 named for an Exists check on
 * one kind of ID, and one general assertion failure. Each derives directly from
 * ApplicationException and has a single constructor that passes a message to the base, where it
 * becomes Message. None derives from another, so a handler must name the exact type, or catch
 * ApplicationException to take them all. There is no constructor for an inner exception, so any
 * caught cause has to be written into the message text.
 */
using System;
namespace PPDB_DAL.Exceptions.Debug.Assertion
{
	/// <summary>
	/// This is the first of the 51 Exists types. They all share one shape, so a new kind of ID is
	/// added by copying a class and changing only its name.
	/// </summary>
	public class PPDB_DAL_Exists_Address_ID_Exception : ApplicationException
	{
		/// <summary>
		/// The text passed here is what Message returns. Nothing else is kept on the object, such
		/// as the ID that was checked, so that value belongs in the text.
		/// </summary>
		public PPDB_DAL_Exists_Address_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Archive_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Archive_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Bid_Template_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Bid_Template_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Broker_Action_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_Action_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Broker_Default_Status_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_Default_Status_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Broker_Fee_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_Fee_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Broker_Fee_ID, Broker_Product_ID and the other broker types are separate classes, not
	/// subclasses of this one, so catching this type does not catch them.
	/// </summary>
	public class PPDB_DAL_Exists_Broker_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Broker_Product_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_Product_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Contact_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Contact_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Group_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Group_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The Customer_* types around this one are likewise unrelated to it, and each has to be caught
	/// on its own.
	/// </summary>
	public class PPDB_DAL_Exists_Customer_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Product_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Product_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Customer_Type_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Customer_Type_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Food_Non_Food_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Food_Non_Food_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Help_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Help_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// There is no parameterless constructor, so every throw site has to supply a message string.
	/// </summary>
	public class PPDB_DAL_Exists_Inventory_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Inventory_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Invoice_Note_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Invoice_Note_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Invoice_Status_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Invoice_Status_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Keyword_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Keyword_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Master_Bid_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Master_Bid_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_PO_Note_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_PO_Note_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Pickup_Status_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Pickup_Status_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Product_Portion_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Product_Portion_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Standard_Pack_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Standard_Pack_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Storage_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Storage_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_System_Settings_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_System_Settings_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_System_User_Group_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_System_User_Group_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// A catch of ApplicationException placed before a catch of this type would already take it,
	/// and the compiler rejects that order. Specific catches must come first.
	/// </summary>
	public class PPDB_DAL_Exists_System_User_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_System_User_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Tax_Center_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Tax_Center_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Term_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Term_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Vendor_Group_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_Group_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The vendor-related types such as Vendor_PO_ID and Vendor_Type_ID stand beside this one, not
	/// beneath it.
	/// </summary>
	public class PPDB_DAL_Exists_Vendor_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Vendor_PO_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_PO_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Vendor_Type_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Vendor_Type_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The Web_* types that follow are also siblings that share only ApplicationException as a
	/// base.
	/// </summary>
	public class PPDB_DAL_Exists_Web_Company_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Company_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Credit_Card_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Credit_Card_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Sales_Company_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Sales_Company_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Sales_Region_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Sales_Region_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Sales_Rep_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Sales_Rep_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Session_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Session_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_Shopping_Cart_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_Shopping_Cart_ID_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Exists_Web_User_ID_Exception : ApplicationException
	{
		public PPDB_DAL_Exists_Web_User_ID_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// This is the only type here whose name has no Exists_..._ID part. Catching it does not catch
	/// any of the other 51, because none derives from it.
	/// </summary>
	public class PPDB_DAL_General_Assertion_Failure_Exception : ApplicationException
	{
		/// <summary>
		/// As with the others, the message is forwarded unchanged and is the only detail the
		/// exception holds.
		/// </summary>
		public PPDB_DAL_General_Assertion_Failure_Exception(string message) : base(message)
		{
		}
	}
}
