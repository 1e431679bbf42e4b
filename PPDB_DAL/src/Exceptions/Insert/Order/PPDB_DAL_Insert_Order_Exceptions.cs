/*
 * Defines thirteen exception types under the Insert.Order namespace. They cover creating customer
 * orders, POs and their items, counting and updating order item quantities, updating order status,
 * and reading or updating the broker invoice sequence. Each derives directly from
 * ApplicationException and forwards only a message, so every failure is told apart by type.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Order
{
	public class PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception : ApplicationException
	{
		public PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception : ApplicationException
	{
		public PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Customer_Order_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Order_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Customer_Order_Item_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Customer_Order_Item_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_PO_Exception : ApplicationException
	{
		public PPDB_DAL_Create_PO_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_PO_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_PO_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Vendor_PO_Item_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Vendor_PO_Item_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// The Get and Update forms of the broker invoice sequence are two separate types, so a read
	/// failure can be handled apart from a write failure.
	/// </summary>
	public class PPDB_DAL_Get_Broker_Invoice_Sequence_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Broker_Invoice_Sequence_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Like the rest, it keeps no data besides the message, so whatever identifies the broker has
	/// to go into the text.
	/// </summary>
	public class PPDB_DAL_Get_Broker_Null_User_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Broker_Null_User_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// This is a separate type from the PO creation exceptions above, so catching Create_PO does
	/// not cover a failure while reading the order items.
	/// </summary>
	public class PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Broker_Invoice_Sequence_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Broker_Invoice_Sequence_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// This is the last type in this namespace, and it follows the same message-only pattern as the
	/// others.
	/// </summary>
	public class PPDB_DAL_Update_Customer_Order_Status_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Customer_Order_Status_Exception(string message) : base(message)
		{
		}
	}
}
