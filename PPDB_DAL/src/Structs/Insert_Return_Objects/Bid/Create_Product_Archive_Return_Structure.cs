namespace PPDB_DAL.Structs.Insert_Return_Objects.Bid
{
	#region Code

	/// <summary>
	/// Description of Create_Product_Archive_Return_Structure.
	/// </summary>
	public struct Create_Product_Archive_Return_Structure
	{
			/// <summary>
			/// The ARCHIVE_ID field of the record that was entered, type int.
			/// </summary>
			public int Archive_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
