namespace PPDB_DAL.Structs.Insert_Return_Objects.Bid
{
	#region Code

	/// <summary>
	/// Description of Create_Vendor_Bid_Return_Structure.
	/// </summary>
	public struct Create_Vendor_Bid_Return_Structure
	{
			/// <summary>
			/// The VENDOR_BID_ID field of the record that was entered, type int.
			/// </summary>
			public int Vendor_Bid_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
