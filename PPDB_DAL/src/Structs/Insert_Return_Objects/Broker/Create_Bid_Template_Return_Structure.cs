namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Bid_Template_Return_Structure.
	/// </summary>
	public struct Create_Bid_Template_Return_Structure
	{
			/// <summary>
			/// The BID_TEMPLATE_ID field of the record that was entered, type int.
			/// </summary>
			public int Bid_Template_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
