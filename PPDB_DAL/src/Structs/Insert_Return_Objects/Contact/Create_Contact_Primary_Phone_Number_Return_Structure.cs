namespace PPDB_DAL.Structs.Insert_Return_Objects.Contact
{
	#region Code

	/// <summary>
	/// Description of Create_Contact_Primary_Phone_Number_Return_Structure.
	/// </summary>
	public struct Create_Contact_Primary_Phone_Number_Return_Structure
	{
			/// <summary>
			/// The PHONE_NUMBER_ID field of the record that was entered, type int.
			/// </summary>
			public int Phone_Number_ID;

			/// <summary>
			/// The CONTACT_PRIMARY_PHONE_NUMBER_ID field of the record that was entered, type int.
			/// </summary>
			public int Contact_Primary_Phone_Number_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
