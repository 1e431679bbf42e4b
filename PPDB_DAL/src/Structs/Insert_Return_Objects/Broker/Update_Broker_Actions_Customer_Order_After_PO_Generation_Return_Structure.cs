namespace PPDB_DAL.Structs.Insert_Return_Objects.Broker
{
	/// <summary>
	/// Summary description for Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure.
	/// </summary>
	public struct Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure
	{
		/// <summary>
		/// This structure must have a message with any stored procedure or function responses.
		/// </summary>
		public string Return_Message;
	}
}
