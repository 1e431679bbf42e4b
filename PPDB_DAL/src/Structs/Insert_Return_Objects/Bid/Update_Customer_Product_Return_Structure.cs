using PPDB_DAL.Enums;

namespace PPDB_DAL.Structs.Insert_Return_Objects.Bid
{
	/// <summary>
	/// Summary description for Update_Customer_Product_Return_Structure.
	/// </summary>
	public struct Update_Customer_Product_Return_Structure
	{
		/// <summary>
		/// Structure member to POSSIBLY contain the Customer_Product bid schedule it CHANGES to.
		/// </summary>
		public Customer_Product_Bid_Schedule Bid_Schedule;
		/// <summary>
		/// Structure member to POSSIBLY contain the New product if the change in bid_schedule created a new customer product.
		/// </summary>
		public int New_Customer_Product_ID;
		/// <summary>
		/// Structure member to contain the Updated product_bid_schedule_id.
		/// </summary>
		public int Product_Bid_Schedule_ID;
		/// <summary>
		/// This structure must have a message with any stored procedure or function responses.
		/// </summary>
		public string Return_Message;
	}
}
