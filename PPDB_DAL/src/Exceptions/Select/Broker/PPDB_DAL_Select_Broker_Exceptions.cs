/*
 * Declares three ApplicationException subclasses for failed list lookups of invoice statuses, tax
 * centers and terms. Each only forwards its message to the base class.
 */
using System;
namespace PPDB_DAL.Exceptions.Select.Broker
{
	public class PPDB_DAL_Get_Invoice_Status_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Invoice_Status_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Tax_Center_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Tax_Center_List_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Get_Terms_List_Exception : ApplicationException
	{
		public PPDB_DAL_Get_Terms_List_Exception(string message) : base(message)
		{
		}
	}
}
