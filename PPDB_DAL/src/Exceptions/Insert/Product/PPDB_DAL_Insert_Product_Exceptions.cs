/*
 * Declares six ApplicationException subclasses for failed product inserts, one for each insert
 * their names give. Each has a single constructor that takes a message and passes it to the base
 * class. None accepts an inner exception, so a wrapped cause can survive only as text inside that
 * message, which is how PPDB_DAL_Order_Maker passes causes on as well.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Product
{
	public class PPDB_DAL_Insert_Broker_Product_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Broker_Product_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Product_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Product_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Product_Bid_Schedule_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Product_Bid_Schedule_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Product_Portion_Commants_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Product_Portion_Commants_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Insert_Product_Portion_Exception : ApplicationException
	{
		public PPDB_DAL_Insert_Product_Portion_Exception(string message) : base(message)
		{
		}
	}
}
