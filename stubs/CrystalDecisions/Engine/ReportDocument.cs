// Stand-in for Crystal Reports' report engine (a renderer that can't be had here):
// only the members the project's code calls.
namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
	}
}
