
namespace PPDB_DAL.Enums
{
	/// <summary>
	/// Summary description for Credit_Card_Types.
	/// </summary>
	public enum Credit_Card_Types : int
	{
		/// <summary>
		/// Identifies Visa in the Credit Card Type list.
		/// </summary>
		Visa = 1,
		/// <summary>
		/// Identifies MasterCard in the Credit Card Type list.
		/// </summary>
		MasterCard = 2,
		/// <summary>
		/// Identifies Discover in the Credit Card Type list.
		/// </summary>
		Discover = 3,
		/// <summary>
		/// Identifies American Express in the Credit Card Type list.
		/// </summary>
		AmericanExpress = 4,
		/// <summary>
		/// Identifies Diner's Club in the Credit Card Type list.
		/// </summary>
		DinersClub = 5,
		/// <summary>
		/// Identifies Other in the Credit Card Type list.
		/// </summary>
		Other = 6,
	}
}
