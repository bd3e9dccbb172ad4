using System;
using System.Web;
using System.Web.UI;

namespace OBTETIX
{
	/// <summary>
	/// Opened by SimplePrinting's Crystal print link: the order report for Session["OrderID"] in the
	/// Crystal Reports web viewer.
	/// </summary>
	public class PrintingWithCrystal : System.Web.UI.Page
	{
		protected CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.CrystalReportViewer1.ReportSource = OrderData.CreateReport(Server.MapPath("OrderReport.rpt"), Session["OrderID"]);
		}
	}
}
