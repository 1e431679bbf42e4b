// Stand-in for Crystal Reports' report engine (a renderer that can't be had here):
// only the members the project's code calls.
namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		public PrintOptions PrintOptions = new PrintOptions();

		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
		}
	}

	public class PrintOptions
	{
		public string PrinterName = "";
	}
}
