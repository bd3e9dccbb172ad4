/*
 * Shows the customer name, shipping address and ship date of the order chosen in a drop-down.
 * Page_Load binds the list on the first request and fills the text boxes; a selection change
 * refills them. Each fill re-runs the full orders query and filters it in a DataView by the
 * selected ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace OBTETIX
{
	public class SimplePrintingWithFrames : System.Web.UI.Page
	{
		protected System.Data.SqlClient.SqlDataAdapter sqlOrdersDataAdapter;
		protected System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		protected System.Data.SqlClient.SqlConnection sqlConnection1;
		protected dsOrders dsOrders;
		protected System.Web.UI.WebControls.DropDownList lstOrderID;
		protected System.Web.UI.WebControls.TextBox txtCustomerName;
		protected System.Web.UI.WebControls.TextBox txtCustomerAddress;
		protected System.Web.UI.WebControls.TextBox txtShipDate;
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
			this.sqlOrdersDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.dsOrders = new OBTETIX.dsOrders();
			// 
			// sqlOrdersDataAdapter
			// 
			this.sqlOrdersDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.sqlOrdersDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "Orders", new System.Data.Common.DataColumnMapping[] {
																																																	  new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
																																																	  new System.Data.Common.DataColumnMapping("CustomerID", "CustomerID"),
																																																	  new System.Data.Common.DataColumnMapping("CompanyName", "CompanyName"),
																																																	  new System.Data.Common.DataColumnMapping("EmployeeFirstName", "EmployeeFirstName"),
																																																	  new System.Data.Common.DataColumnMapping("EmployeeLastName", "EmployeeLastName"),
																																																	  new System.Data.Common.DataColumnMapping("EmployeeID", "EmployeeID"),
																																																	  new System.Data.Common.DataColumnMapping("OrderDate", "OrderDate"),
																																																	  new System.Data.Common.DataColumnMapping("RequiredDate", "RequiredDate"),
																																																	  new System.Data.Common.DataColumnMapping("ShippedDate", "ShippedDate"),
																																																	  new System.Data.Common.DataColumnMapping("ShipVia", "ShipVia"),
																																																	  new System.Data.Common.DataColumnMapping("Freight", "Freight"),
																																																	  new System.Data.Common.DataColumnMapping("ShipName", "ShipName"),
																																																	  new System.Data.Common.DataColumnMapping("ShipAddress", "ShipAddress"),
																																																	  new System.Data.Common.DataColumnMapping("ShipCity", "ShipCity"),
																																																	  new System.Data.Common.DataColumnMapping("ShipRegion", "ShipRegion"),
																																																	  new System.Data.Common.DataColumnMapping("ShipPostalCode", "ShipPostalCode"),
																																																	  new System.Data.Common.DataColumnMapping("ShipCountry", "ShipCountry")})});
			this.sqlSelectCommand1.CommandText = "SELECT Orders.OrderID, Orders.CustomerID, Customers.CompanyName, Employees.FirstNam" +
				"e AS EmployeeFirstName, Employees.LastName AS EmployeeLastName, Orders.Employee" +
				"ID AS EmployeeID, Orders.OrderDate, Orders.RequiredDate, Orders.ShippedDate, Or" +
				"ders.ShipVia, Orders.Freight, Orders.ShipName, Orders.ShipAddress, Orders.ShipC" +
				"ity, Orders.ShipRegion, Orders.ShipPostalCode, Orders.ShipCountry FROM Orders I" +
				"NNER JOIN Customers ON Orders.CustomerID = Customers.CustomerID INNER JOIN Emplo" +
				"yees ON Orders.EmployeeID = Employees.EmployeeID";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "workstation id=devhost.example;packet size=4096;user id=sa;integrated security=SSPI;data" +
				" source=localhost;persist security info=False;initial catalog=Northwind";
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "dsOrders";
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
			this.lstOrderID.SelectedIndexChanged += new System.EventHandler(this.lstOrderID_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		
		private void Page_Load(object sender, System.EventArgs e)
		{
	
			// Runs only on the first request, since a rebind on postback would reset the
			// selection; the list is bound before FillOrderData reads SelectedItem.
			if (!IsPostBack)
			{
				// Fill the ListBox of orders
				FillOrdersListBox();
				
				// Fill the textboxes
				FillOrderData();
			}			
		}

		private void lstOrderID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-fill the textboxes with the correct data each time a 
			// new order is selected		
			FillOrderData();
		}

		private void FillOrdersListBox()
		{
			//Load ListBox of Orders
			sqlOrdersDataAdapter.Fill(this.dsOrders, "Orders");

			this.lstOrderID.DataSource = this.dsOrders.Tables["Orders"].DefaultView;

			// Specify the field used to display each item
			this.lstOrderID.DataTextField = "OrderID";
			//Bind the main DropDownlist
			this.lstOrderID.DataBind();
		}

		private void FillOrderData()
		{
			// create a dataview containing only the particular order we want to view
			DataView dvOrders = new DataView();
			// The selected item's text is the order ID, as DataTextField is "OrderID"; it is
			// matched as quoted text, and dvOrders[0] throws if nothing matches.
			String chosenOrderID = lstOrderID.SelectedItem.ToString();

			sqlOrdersDataAdapter.Fill(this.dsOrders, "Orders");

			dvOrders.Table = this.dsOrders.Tables["Orders"];
			dvOrders.RowFilter = "OrderID = '" + chosenOrderID + "'" ;
		
			//Populate the textboxes
			this.txtCustomerName.Text = dvOrders[0].Row["CompanyName"].ToString();
			// Address, then city, region and postal code joined by two spaces; a null field
			// becomes empty text.
			this.txtCustomerAddress.Text = dvOrders[0].Row["ShipAddress"].ToString() + "\n"
				+ dvOrders[0].Row["ShipCity"].ToString() + "  "
				+ dvOrders[0].Row["ShipRegion"].ToString() + "  "
				+ dvOrders[0].Row["ShipPostalCode"].ToString(); 
			this.txtShipDate.Text = dvOrders[0].Row["ShippedDate"].ToString();


		}

		

	}
}
