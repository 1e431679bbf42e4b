// Stand-in for Crystal Reports' viewer control (part of a renderer that can't be had here):
// only the members the project's code calls. It shows its report document as text.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private TextBox Page = new TextBox();
		private object Source;

		public CrystalReportViewer()
		{
			Page.Multiline = true;
			Page.ReadOnly = true;
			Page.BackColor = Color.White;
			Page.WordWrap = false;
			Page.ScrollBars = ScrollBars.Both;
			Page.Dock = DockStyle.Fill;
			this.Font = new Font(FontFamily.GenericMonospace, 10);
			this.Controls.Add(Page);
		}

		public object ReportSource
		{
			get { return Source; }
			set
			{
				Source = value;
				ReportDocument Report = value as ReportDocument;
				Page.Text = Report == null ? "" : Report.Render().Replace(System.Environment.NewLine, "\r\n");
				Page.Select(0, 0);
			}
		}

		public void Zoom(int ZoomLevel)
		{
			this.Font = new Font(FontFamily.GenericMonospace, 10f * ZoomLevel / 100);
		}

		/// <summary>
		/// Prints the report shown, to its document's printer.
		/// </summary>
		public void PrintReport()
		{
			ReportDocument Report = Source as ReportDocument;
			if (Report != null)
				Report.PrintToPrinter(1, false, 0, 0);
		}
	}
}
