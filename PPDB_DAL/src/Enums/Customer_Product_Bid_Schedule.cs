namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for Customer_Product_Bid_Schedule.
	/// </summary>
	public enum Customer_Product_Bid_Schedule : int
	{
		/// <summary>
		/// Describes Product Bid Schedule: Weekly Only
		/// </summary>
		Weekly_Only = 1,
		/// <summary>
		/// Describes Product Bid Schedule: Monthly Only
		/// </summary>
		Monthly_Only = 2,
		/// <summary>
		/// Describes Product Bid Schedule: Weekly AND Monthly
		/// </summary>
		Weekly_And_Monthly = 3,
		/// <summary>
		/// Describes Product Bid Schedule: None
		/// </summary>
		None = 4
	}
}
