
/*
 * Screen numbers for two wizards, counted from zero: Finish is 8 for company setup and 7 for the
 * spreadsheet importer.
 */
namespace Flash_Enums
{
	public enum Company_Setup_Wizard_Screen
	{
		Welcome=0,
		Basic_Info=1,
		Tax_Info=2,
		Categories=3,
		Cost_Centers=4,
		Vendors=5,
		Employees=6,
		Products=7,
		Finish=8
	}
	/// <summary>
	/// Spreadsheet import wizard Screen Enum.
	/// </summary>
	public enum Excel_Importer_Wizard_Screen
	{
		Welcome=0,
		Select_Spreadsheet=1,
		Validating=2,
		Update=3,
		Validate_Changes=4,
		Ready_Import=5,
		Importing=6,
		Finish=7
	}
}
