namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Broker_Shipping_Address_Return_Structure.
	/// </summary>
	public struct Create_Broker_Shipping_Address_Return_Structure
	{
			/// <summary>
			/// The ADDRESS_ID field of the record that was entered, type int.
			/// </summary>
			public int Address_ID;

			/// <summary>
			/// The BROKER_SHIP_ADDRESS field of the record that was entered, type int.
			/// </summary>
			public int Broker_Ship_Address;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
