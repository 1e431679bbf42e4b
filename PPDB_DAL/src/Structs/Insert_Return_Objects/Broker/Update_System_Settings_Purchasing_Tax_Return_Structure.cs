namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	/// <summary>
	/// Summary description for Update_System_Settings_Purchasing_Tax_Return_Structure.
	/// </summary>
	public struct Update_System_Settings_Purchasing_Tax_Return_Structure
	{
		/// <summary>
		/// This structure must have a message with any stored procedure or function responses.
		/// </summary>
		public string Return_Message;
	}
}
