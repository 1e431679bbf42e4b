namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Broker_Return_Structure.
	/// </summary>
	public struct Create_Broker_Return_Structure
	{
			/// <summary>
			/// The BROKER_ID field of the record that was entered, type int.
			/// </summary>
			public int Broker_ID;

			/// <summary>
			/// The System_Settings_ID field of the record that was entered, type int.
			/// </summary>
			public int System_Settings_ID;

			/// <summary>
			/// The PERSON_ID field of the record that was entered, type int.
			/// </summary>
			public int Person_ID;

			/// <summary>
			/// The CREDENTIALS_ID field of the record that was entered, type int.
			/// </summary>
			public int Credentials_ID;

			/// <summary>
			/// The PERMISSIONS_ID field of the record that was entered, type int.
			/// </summary>
			public int Permissions_ID;

			/// <summary>
			/// The USER_PERMISSIONS_ID field of the record that was entered, type int.
			/// </summary>
			public int User_Permissions_ID;

			/// <summary>
			/// The BROKER_SYSTEM_SETTINGS field of the record that was entered, type int.
			/// </summary>
			public int Broker_System_Settings;

			/// <summary>
			/// The ACCOUNT_STATUS field of the record that was entered, type int.
			/// </summary>
			public int Account_Status;

			/// <summary>
			/// The BROKER_DEFAULT_STATUS field of the record that was entered, type int.
			/// </summary>
			public int Broker_Default_Status;

			/// <summary>
			/// The BROKER_ACTIONS field of the record that was entered, type int.
			/// </summary>
			public int Broker_Actions;

			/// <summary>
			/// The SYSTEM_USER field of the record that was entered, type int.
			/// </summary>
			public int System_User;

			/// <summary>
			/// The BROKER_INVOICE_SEQUENCE field of the record that was entered, type int.
			/// </summary>
			public int Broker_Invoice_Sequence;

			/// <summary>
			/// The TAX_CENTER field of the record that was entered, type int.
			/// </summary>
			public int Tax_Center;

			/// <summary>
			/// The PERSON_ID field of the record that was entered, type int.
			/// </summary>
			public int Person_2_ID;

			/// <summary>
			/// The CREDENTIALS_ID field of the record that was entered, type int.
			/// </summary>
			public int Credentials_2_ID;

			/// <summary>
			/// The PERMISSIONS_ID field of the record that was entered, type int.
			/// </summary>
			public int Permissions_2_ID;

			/// <summary>
			/// The USER_PERMISSIONS_ID field of the record that was entered, type int.
			/// </summary>
			public int User_Permissions_2_ID;

			/// <summary>
			/// The SYSTEM_USER field of the record that was entered, type int.
			/// </summary>
			public int System_User_2;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
