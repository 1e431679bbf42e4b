namespace PPDB_DAL.Structs.Insert_Return_Objects.Credit_Memo
{
	#region Code

	/// <summary>
	/// Description of Create_Credit_Memo_Return_Structure.
	/// </summary>
	public struct Create_Credit_Memo_Return_Structure
	{
			/// <summary>
			/// The CREDIT_MEMO_ID field of the record that was entered, type int.
			/// </summary>
			public int Credit_Memo_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
