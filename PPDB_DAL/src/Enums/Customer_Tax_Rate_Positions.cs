namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for Customer_Tax_Rate_Positions.
	/// </summary>
	public enum Customer_Tax_Rate_Positions : int
	{
		/// <summary>
		/// 1st position in a record that has 1, 2 or 5 possible tax rates typically used with value-added taxes.
		/// </summary>
		Tax_Rate_1 = 1,
		/// <summary>
		/// 2nd position in a record that has 2 or 5 possible tax rates typically used with value-added taxes.
		/// </summary>
		Tax_Rate_2 = 2,
		/// <summary>
		/// 3rd position in a record that has a possibility of 5 tax rates typically used with value-added taxes.
		/// </summary>
		Tax_Rate_3 = 3,
		/// <summary>
		/// 4th position in a record that has a possibility of 5 tax rates typically used with value-added taxes.
		/// </summary>
		Tax_Rate_4 = 4,
		/// <summary>
		/// 5th position in a record that has a possibility of 5 tax rates typically used with value-added taxes.
		/// </summary>
		Tax_Rate_5 = 5
	}
}
