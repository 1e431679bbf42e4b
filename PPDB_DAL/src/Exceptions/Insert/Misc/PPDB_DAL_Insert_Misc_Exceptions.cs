/*
 * Defines the single Update_Address exception, which carries only a message.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Misc
{
	public class PPDB_DAL_Update_Address_Exception : ApplicationException
	{
		public PPDB_DAL_Update_Address_Exception(string message) : base(message)
		{
		}
	}
}
