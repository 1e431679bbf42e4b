/*
 * Abstract contract that subclasses implement to validate a license, check whether a broker's
 * report can run, and build a Crystal Reports document.
 */
using CrystalDecisions.CrystalReports.Engine;
namespace FlashReportSubSystem
{
	public abstract class FlashReportingSubSystem
	{
		protected FlashReportingSubSystem() { }
		public abstract bool ValidateLicense(string License_In);
		public abstract ReportDocument PopulateParams(int Broker_ID, string Report_Path, string[] Parameters_In);
		public abstract string ReportCanRun(int Broker_ID_In);
	}
}
