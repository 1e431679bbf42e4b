namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	#region Code

	/// <summary>
	/// Description of Create_Broker_Food_Non_Food_Types_Return_Structure.
	/// </summary>
	public struct Create_Broker_Food_Non_Food_Types_Return_Structure
	{
			/// <summary>
			/// The FOOD_NON_FOOD_ID field of the record that was entered, type int.
			/// </summary>
			public int Food_Non_Food_ID;

			/// <summary>
			/// This structure must have a message with any stored procedure or function responses.
			/// </summary>
			public string Return_Message;
	}
		
	#endregion
}
