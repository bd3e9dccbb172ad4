using System;
using System.IO;
using System.Web;
using System.Web.UI;
using CrystalDecisions.Shared;

namespace OBTETIX
{
	/// <summary>
	/// Opened by SimplePrinting's Crystal PDF link: answers with the order report for
	/// Session["OrderID"] exported to PDF.
	/// </summary>
	public class OrdersPDFExport : System.Web.UI.Page
	{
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
			MemoryStream pdf = (MemoryStream)OrderData.CreateReport(Server.MapPath("OrderReport.rpt"), Session["OrderID"])
				.ExportToStream(ExportFormatType.PortableDocFormat);

			Response.ClearContent();
			Response.ClearHeaders();
			Response.ContentType = "application/pdf";
			Response.BinaryWrite(pdf.ToArray());
			Response.End();
		}
	}
}
