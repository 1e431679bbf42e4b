/*
 * Declares four general ApplicationException subclasses, each holding only a message.
 * Run_Procedure in PPDB_DAL_Order_Maker throws PPDB_DAL_SQL_Exception when running a procedure
 * raises SqlException, and PPDB_DAL_UNKNOWN_SQL_Exception for any other failure at that point.
 */
using System;
namespace PPDB_DAL.Exceptions.Misc
{
	public class PPDB_DAL_Copy_Directory_Exception : ApplicationException
	{
		public PPDB_DAL_Copy_Directory_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Directory_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Directory_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_SQL_Exception : ApplicationException
	{
		public PPDB_DAL_SQL_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_UNKNOWN_SQL_Exception : ApplicationException
	{
		public PPDB_DAL_UNKNOWN_SQL_Exception(string message) : base(message)
		{
		}
	}
}
