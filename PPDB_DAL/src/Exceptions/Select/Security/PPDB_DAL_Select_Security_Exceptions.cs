/*
 * Declares the exception for a failed login, carrying only a message.
 */
using System;
namespace PPDB_DAL.Exceptions.Select.Security
{
	public class PPDB_DAL_Login_Failed_Exception : ApplicationException
	{
		public PPDB_DAL_Login_Failed_Exception(string message) : base(message)
		{
		}
	}
}
