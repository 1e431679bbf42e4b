namespace PPDB_DAL.Structs.Insert_Return_Objects.Bid
{
	#region Code

	/// <summary>
	/// Description of Create_Master_Bid_Collection_Return_Structure.
	/// </summary>
	public struct Create_Master_Bid_Collection_Return_Structure
	{
			/// <summary>
			/// The MASTER_BID_ID field of the record that was entered, type int.
			/// </summary>
			public int Master_Bid_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
