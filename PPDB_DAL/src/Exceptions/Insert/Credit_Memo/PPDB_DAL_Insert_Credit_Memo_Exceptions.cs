/*
 * Defines the single exception type for creating a credit memo, which keeps only its message.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Credit_Memo
{
	public class PPDB_DAL_Create_Credit_Memo_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Credit_Memo_Exception(string message) : base(message)
		{
		}
	}
}
