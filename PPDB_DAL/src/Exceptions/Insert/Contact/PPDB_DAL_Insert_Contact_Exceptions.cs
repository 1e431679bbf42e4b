/*
 * Defines exception types for failed inserts of contacts, addresses and phone numbers, each taking
 * only a message that it passes to ApplicationException.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Contact
{
	/// <summary>
	/// These names have no Exception suffix, so catch clauses must use them exactly as written.
	/// This type is not the same as the PPDB_DAL_Insert_Address_Exception types in the other
	/// namespaces.
	/// </summary>
	public class PPDB_DAL_Insert_Address : ApplicationException
	{
		public PPDB_DAL_Insert_Address(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Address : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Address(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Alternate_Phone_Number : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Alternate_Phone_Number(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Fax_Number : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Fax_Number(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Contact_Primary_Phone_Number : ApplicationException
	{
		public PPDB_DAL_Insert_Contact_Primary_Phone_Number(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// Separate from the Vendor namespace's PPDB_DAL_Insert_Phone_Number_Exception.
	/// </summary>
	public class PPDB_DAL_Insert_Phone_Number : ApplicationException
	{
		public PPDB_DAL_Insert_Phone_Number(string message) : base(message)
		{
		}
	}
}
