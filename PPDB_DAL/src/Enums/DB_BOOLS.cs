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
		FALSE = 0,
		/// <summary>
		/// Identifies TRUE in the database, as TRUE does.
		/// </summary>
		DB_TRUE = -1,
		/// <summary>
		/// No value given: stored as the database's default, which is not set.
		/// </summary>
		NULL = 0,
		/// <summary>
		/// The value the builder gives when the caller has none: the database's default, not set.
		/// </summary>
		Builder_Default = 0
	}
}
