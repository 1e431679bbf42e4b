namespace PPDB_DAL.Structs.Insert_Return_Objects.Contract
{
	#region Code

	/// <summary>
	/// Description of Create_Vendor_Volume_Contract_Return_Structure.
	/// </summary>
	public struct Create_Vendor_Volume_Contract_Return_Structure
	{
			/// <summary>
			/// The CONTRACT_ID field of the record that was entered, type int.
			/// </summary>
			public int Contract_ID;

			/// <summary>
			/// The VOLUME_BASED_CONTRACT_ID field of the record that was entered, type int.
			/// </summary>
			public int Volume_Based_Contract_ID;

			/// <summary>
			/// The VENDOR_VOLUME_BASED_CONTRACT_ID field of the record that was entered, type int.
			/// </summary>
			public int Vendor_Volume_Based_Contract_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
