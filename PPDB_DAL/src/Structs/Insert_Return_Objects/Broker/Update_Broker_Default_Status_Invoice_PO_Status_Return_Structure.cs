namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	/// <summary>
	/// Summary description for Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure.
	/// </summary>
	public struct Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure
	{
		/// <summary>
		/// This structure must have a message with any stored procedure or function responses.
		/// </summary>
		public string Return_Message;
	}
}
