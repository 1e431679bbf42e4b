namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for Assertion_Check.
	/// </summary>
	public enum Assertion_Check : int
	{
		/// <summary>
		/// Identifies assertion as exists.
		/// </summary>
		Exists = 0,
		/// <summary>
		/// Identifies assertion as does not exist.
		/// </summary>
		DoesNotExist = 1
	}
}
