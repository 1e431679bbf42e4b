namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Broker_Storage_Type_Return_Structure.
	/// </summary>
	public struct Create_Broker_Storage_Type_Return_Structure
	{
			/// <summary>
			/// The storage type key of the record that was entered, type int.
			/// </summary>
			public int Storage_Type;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
