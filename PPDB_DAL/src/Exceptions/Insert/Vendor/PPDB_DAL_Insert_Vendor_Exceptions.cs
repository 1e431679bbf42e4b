/*
 * Defines the exception types for vendor inserts and the records created with them, such as terms,
 * addresses, phone and fax numbers, contacts, aliases, groups and types. Each type passes its
 * message to ApplicationException and keeps nothing else. Names shared with the Customer and
 * Broker namespaces refer to distinct types here.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Vendor
{
	public class PPDB_DAL_Insert_Vendor_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Exception(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// This is the Vendor namespace's own Terms type, separate from the Broker and Customer copies.
	/// </summary>
	public class PPDB_DAL_Insert_Terms_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Terms_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Address_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Vendor_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Address_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Separate from the Contact namespace's PPDB_DAL_Insert_Phone_Number, which has no suffix and
	/// is a different type.
	/// </summary>
	public class PPDB_DAL_Insert_Phone_Number_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Phone_Number_Exception(string message) : base(message)
		{
		}
	}

	public class PPDB_DAL_Insert_Vendor_Fax_Number_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Fax_Number_Exception(string message) : base(message)
		{
		}
	}

	public class PPDB_DAL_Insert_Person_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Person_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Vendor_Contact_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Contact_Exception(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Here the alias failure is an insert, while the Customer namespace has only an update type
	/// for its alias.
	/// </summary>
	public class PPDB_DAL_Insert_Vendor_QuickBooks_Alias_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_QuickBooks_Alias_Exception(string message) : base(message)
		{
		}
	}

	public class PPDB_DAL_Insert_Vendor_Group_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Group_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Vendor_Type_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Type_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Covers adding a vendor to an existing group, as distinct from
	/// PPDB_DAL_Insert_Vendor_Group_Exception, which covers creating the group.
	/// </summary>
	public class PPDB_DAL_Insert_Vendor_Into_Group_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Into_Group_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Vendor_Into_Type_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Vendor_Into_Type_Exception(string message) : base(message)
		{
		}
	}
}
