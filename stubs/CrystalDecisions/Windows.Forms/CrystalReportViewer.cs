// Stand-in for Crystal Reports' viewer control (part of a renderer that can't be had here):
// only the members the project's code calls.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		public object ReportSource;

		public void Zoom(int ZoomLevel)
		{
		}

		public void PrintReport()
		{
		}
	}
}
