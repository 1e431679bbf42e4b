namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_PO_Note_Return_Structure.
	/// </summary>
	public struct Create_PO_Note_Return_Structure
	{
			/// <summary>
			/// The PO_NOTE_ID field of the record that was entered, type int.
			/// </summary>
			public int PO_Note;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
