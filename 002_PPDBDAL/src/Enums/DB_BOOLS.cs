namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for DB_BOOLS.
	/// </summary>
	public enum DB_BOOLS : int
	{
		/// <summary>
		/// Identifies TRUE in the database.
		/// </summary>
		TRUE = -1,
		/// <summary>
		/// Identifies FALSE in the database.
		/// </summary>
		FALSE = 0
	}
}
