namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for Create_Folder_Types.
	/// </summary>
	public enum Create_Folder_Types : int
	{
		/// <summary>
		/// Identifies the Customer Folder type. Customer Folders store customer documents.
		/// </summary>
		Customer = 0,
		/// <summary>
		/// Identifies the Vendor Folder type. Vendor Folders store vendor documents.
		/// </summary>
		Vendor = 1
	}
}
