using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBTETIX
{
	/// <summary>
	/// Printer-friendly page opened by SimplePrinting's printable version link: the order in
	/// Session["OrderID"] with its header and detail lines, and no list or buttons.
	/// </summary>
	public class OrderPrintableVersion : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblCustomerName;
		protected System.Web.UI.WebControls.Label lblCustomerAddress;
		protected System.Web.UI.WebControls.Label lblShipDate;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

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
			DataSet dsOrder = OrderData.Fill(Session["OrderID"]);
			DataRow order = dsOrder.Tables["Orders"].Rows[0];

			// the header as SimplePrinting shows it
			this.lblCustomerName.Text = Server.HtmlEncode(order["CompanyName"].ToString());
			this.lblCustomerAddress.Text = Server.HtmlEncode(order["ShipAddress"].ToString() + "\n"
				+ order["ShipCity"].ToString() + "  "
				+ order["ShipRegion"].ToString() + "  "
				+ order["ShipPostalCode"].ToString());
			this.lblShipDate.Text = order["ShippedDate"].ToString();

			this.DataGrid1.DataSource = dsOrder.Tables["Order Details"];
			this.DataGrid1.DataBind();
		}
	}
}
