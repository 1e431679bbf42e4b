namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	/// <summary>
	/// Summary description for Update_Broker_Name.
	/// </summary>
	public struct Update_Broker_Name
	{
		/// <summary>
		/// This structure must have a message with any stored procedure or function responses.
		/// </summary>
		public string Return_Message;
	}
}
