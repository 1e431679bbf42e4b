// The one short example of a Flash! report plug-in (FlashReportSubSystem): the purchase-order report
// that Order previews and prints, and that Reports_Menu lists. Flash! finds it under
// HKLM\Software\BriraLio\Flash\1.0\Reports\6D6828C8-0133-415A-B9FB-DFC34D351393, where its installer
// (here stubs/Setup) registers it.
using System;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using FlashReportSubSystem;

namespace PO_Report
{
	public class Purchase_Order_Report : FlashReportingSubSystem
	{
		/// <summary>
		/// The licence that the report's author hands out with it; the installer registers it.
		/// </summary>
		public const string License = "PO-REPORT-EXAMPLE-1";

		private SqlConnection MyConn = new SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");

		public override bool ValidateLicense(string License_In)
		{
			return License_In == License;
		}

		/// <summary>
		/// A purchase-order report needs the broker and at least one purchase order of it.
		/// </summary>
		public override string ReportCanRun(int Broker_ID_In)
		{
			DataTable Broker = Run("Get_Flash_PO_Report_Broker", Broker_ID_In, null).Tables[0];
			if (Broker.Rows.Count == 0)
				return "The broker (number " + Broker_ID_In + ").";
			if (Convert.ToInt32(Broker.Rows[0][1]) == 0)
				return "A purchase order of the broker: place an order first.";
			return "";
		}

		/// <summary>
		/// The one parameter is the id of the purchase order, as text (Order passes it); without
		/// it the report holds every purchase order of the broker.
		/// </summary>
		public override ReportDocument PopulateParams(int Broker_ID, string Report_Path, string[] Parameters_In)
		{
			object PO_ID = DBNull.Value;
			if (Parameters_In.Length > 0 && Parameters_In[0] != null)
				PO_ID = Convert.ToInt32(Parameters_In[0]);

			DataTable Broker = Run("Get_Flash_PO_Report_Broker", Broker_ID, null).Tables[0];
			DataSet Data = Run("Get_Flash_PO_Report", Broker_ID, PO_ID);
			Data.Tables[0].TableName = "Purchase Orders";
			Data.Tables[1].TableName = "Items";

			ReportDocument Report = new ReportDocument();
			Report.Load(Report_Path);
			Report.SummaryInfo.ReportTitle = "Purchase Order";
			Report.SetParameterValue("Broker", Broker.Rows[0][0]);
			Report.SetParameterValue("Purchase Order", PO_ID == DBNull.Value ? "All" : PO_ID);
			Report.SetDataSource(Data);
			return Report;
		}

		private DataSet Run(string Procedure, int Broker_ID, object PO_ID)
		{
			SqlCommand Command = new SqlCommand(Procedure, MyConn);
			Command.CommandType = CommandType.StoredProcedure;
			Command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Value = Broker_ID;
			if (PO_ID != null)
				Command.Parameters.Add("@PO_ID_2", SqlDbType.Int).Value = PO_ID;
			DataSet Data = new DataSet();
			new SqlDataAdapter(Command).Fill(Data);
			return Data;
		}
	}
}
