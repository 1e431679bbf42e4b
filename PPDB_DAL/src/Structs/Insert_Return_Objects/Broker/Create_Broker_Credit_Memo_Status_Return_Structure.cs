namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Broker_Credit_Memo_Status_Return_Structure.
	/// </summary>
	public struct Create_Broker_Credit_Memo_Status_Return_Structure
	{
			/// <summary>
			/// The CREDIT_MEMO field of the record that was entered, type int.
			/// </summary>
			public int Credit_Memo;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
