// Crystal Reports stand-in: the web viewer, which shows its report's data as an HTML table.
using System.Web.UI;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Web
{
	public class CrystalReportViewer : Control
	{
		private object reportSource;

		public object ReportSource
		{
			get { return this.reportSource; }
			set { this.reportSource = value; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			((ReportDocument)this.reportSource).Render(writer);
		}
	}
}
