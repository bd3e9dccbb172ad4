/*
 * Shows one chosen order's customer name, shipping address, ship date and line items, and offers
 * buttons that open print views of it. On the first request Page_Load fills the drop-down from the
 * orders query, then fills the text boxes and grid for the selected item; changing the selection
 * refills them. Each fill re-runs its adapter's unfiltered query and narrows the rows with a
 * DataView filter on the chosen order ID. Three buttons put that ID in session under "OrderID" and
 * write a script opening another page, while the generic print button points a hidden frame at a
 * template page.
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
	public class SimplePrinting : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList lstOrderID;
		protected System.Data.SqlClient.SqlDataAdapter sqlOrdersDataAdapter;
		protected System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		protected System.Data.SqlClient.SqlConnection sqlConnection1;
		protected dsOrders dsOrders;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.TextBox txtCustomerAddress;
		protected System.Web.UI.WebControls.TextBox txtCustomerName;
		protected System.Data.SqlClient.SqlDataAdapter sqlOrderDetailsDataAdapter;
		protected System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		protected dsOrderDetails dsOrderDetails;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.LinkButton LinkButton2;
		protected System.Web.UI.WebControls.LinkButton LinkButton3;
		protected System.Web.UI.WebControls.LinkButton LinkButton4;
		protected System.Web.UI.WebControls.LinkButton LinkButton5;
		protected System.Web.UI.WebControls.LinkButton LinkButton6;
		protected System.Web.UI.WebControls.LinkButton LinkButton7;
		protected System.Web.UI.WebControls.LinkButton btnPrintableVersion;
		protected System.Web.UI.WebControls.TextBox txtShipDate;
		protected System.Web.UI.WebControls.LinkButton btnPrintGeneric;
		protected System.Web.UI.WebControls.LinkButton btnPrintCrystal;
		protected System.Web.UI.WebControls.LinkButton btnCrystalPDF;
		protected System.Web.UI.HtmlControls.HtmlGenericControl HiddenPrintFrame;
		protected System.Web.UI.HtmlControls.HtmlGenericControl PrintContent;

		/// <summary>
		/// InitializeComponent builds the adapters and data sets and attaches the Load, selection
		/// and click handlers; without it none of the handlers below would run.
		/// </summary>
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
			this.sqlOrderDetailsDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.dsOrderDetails = new OBTETIX.dsOrderDetails();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOrderDetails)).BeginInit();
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
			// 
			// sqlOrderDetailsDataAdapter
			// 
			this.sqlOrderDetailsDataAdapter.SelectCommand = this.sqlSelectCommand2;
			this.sqlOrderDetailsDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												  new System.Data.Common.DataTableMapping("Table", "Order Details", new System.Data.Common.DataColumnMapping[] {
																																																									new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
																																																									new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																									new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
																																																									new System.Data.Common.DataColumnMapping("UnitPrice", "UnitPrice"),
																																																									new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
																																																									new System.Data.Common.DataColumnMapping("Discount", "Discount")})});
			this.sqlSelectCommand2.CommandText = "SELECT [Order Details].OrderID, [Order Details].ProductID, Products.ProductName, " +
				"[Order Details].UnitPrice, [Order Details].Quantity, [Order Details].Discount F" +
				"ROM [Order Details] INNER JOIN Products ON [Order Details].ProductID = Products" +
				".ProductID";
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			// 
			// dsOrderDetails
			// 
			this.dsOrderDetails.DataSetName = "dsOrderDetails";
			this.dsOrderDetails.Locale = new System.Globalization.CultureInfo("en-US");
			this.lstOrderID.SelectedIndexChanged += new System.EventHandler(this.lstOrderID_SelectedIndexChanged);
			this.btnPrintableVersion.Click += new System.EventHandler(this.btnPrintableVersion_Click);
			this.btnPrintGeneric.Click += new System.EventHandler(this.btnPrintGeneric_Click);
			this.btnPrintCrystal.Click += new System.EventHandler(this.btnPrintCrystal_Click);
			this.btnCrystalPDF.Click += new System.EventHandler(this.btnCrystalPDF_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOrderDetails)).EndInit();

		}


		private void Page_Load(object sender, System.EventArgs e)
		{
			
			// resetting the src attribute of the hidden frame control

			this.HiddenPrintFrame.Attributes["src"] = "";
			
			// On a postback the drop-down keeps its items and selection, so rebinding here would
			// lose the user's choice.
			if (!IsPostBack)
			{
				// The fill methods read lstOrderID.SelectedItem, which is null until the list is
				// bound, so this call must come first.
				FillOrdersListBox();
				FillOrderData();
				FillOrderDetailData();
			}
			
		}

		private void lstOrderID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-fill the order and orderdetail textboxes and datagrid
			// with the correct data each time a new order is selected		
			FillOrderData();
			FillOrderDetailData();
		}

		private void FillOrderData()
		{
			// create a dataview containing only the particular order we want to view
			DataView dvOrders = new DataView();
			String chosenOrderID = lstOrderID.SelectedItem.ToString();

			// Loads every order; narrowing to the chosen one happens in the DataView.
			sqlOrdersDataAdapter.Fill(this.dsOrders, "Orders");

			dvOrders.Table = this.dsOrders.Tables["Orders"];
			// The ID is compared as quoted text, e.g. choosing 10248 gives "OrderID = '10248'". If
			// no row matches, dvOrders[0] below throws.
			dvOrders.RowFilter = "OrderID = '" + chosenOrderID + "'" ;

			//Populate the textboxes
			this.txtCustomerName.Text = dvOrders[0].Row["CompanyName"].ToString();
			// A null column gives an empty string, so an order with no region reads "street\ncity
			// postcode" with both two-space gaps side by side.
			this.txtCustomerAddress.Text = dvOrders[0].Row["ShipAddress"].ToString() + "\n"
				+ dvOrders[0].Row["ShipCity"].ToString() + "  "
				+ dvOrders[0].Row["ShipRegion"].ToString() + "  "
				+ dvOrders[0].Row["ShipPostalCode"].ToString();
			this.txtShipDate.Text = dvOrders[0].Row["ShippedDate"].ToString();
	
		}

		private void FillOrderDetailData()
		{
			// create a dataview containing only the particular orderdetails
			// that we want to view
			DataView dvOrderDetails = new DataView();
			String chosenOrderID = lstOrderID.SelectedItem.ToString();

			// Same pattern as FillOrderData: fetch all detail rows, then filter to the chosen
			// order before binding the grid.
			sqlOrderDetailsDataAdapter.Fill(this.dsOrderDetails, "Order Details");

			dvOrderDetails.Table = this.dsOrderDetails.Tables["Order Details"];
			dvOrderDetails.RowFilter = "OrderID = '" + chosenOrderID + "'" ;
			
			// bind the datagrid to the dataview
			this.DataGrid1.DataSource = dvOrderDetails;
			this.DataGrid1.DataBind();

		}
		
		private void FillOrdersListBox()
		{

			sqlOrdersDataAdapter.Fill(this.dsOrders, "Orders");

			this.lstOrderID.DataSource = this.dsOrders.Tables["Orders"].DefaultView;

			// Specify the field used to display each item
			this.lstOrderID.DataTextField = "OrderID";
			//Bind the main DropDownlist
			this.lstOrderID.DataBind();
		}

		private void btnPrintableVersion_Click(object sender, System.EventArgs e)
		{
			
			// Open a new page without UI elements
			
			string js;

			js = "<script language =javascript>";
			js += "window.open('OrderPrintableVersion.aspx',null,'toolbar=0,scrollbars=1,location=0,statusbar=0,menubar=1,resizable=1,width=600,height=400,left=50,top=50');";
			js += "</script> " ;
			
			// The ID is stored before the script is written, so it is in session by the time the
			// browser requests the opened page.
			Session.Add("OrderID", this.lstOrderID.SelectedItem.ToString());

			
			Response.Write(js);
			
		}

		private void btnPrintGeneric_Click(object sender, System.EventArgs e)
		{
			// Call the client-side script in the src of the page
			
			HiddenPrintFrame.Attributes["src"] = "PrinterPageTemplate.htm";


		}

		private void btnPrintCrystal_Click(object sender, System.EventArgs e)
		{

			// Open a new page without UI elements
			Session.Add("OrderID", this.lstOrderID.SelectedItem.ToString());
			
			string js;

			js = "<script language =javascript>";
			js += "window.open('PrintingWithCrystal.aspx',null,'toolbar=0,scrollbars=1,location=0,statusbar=0,menubar=1,resizable=1,width=600,height=400,left=50,top=50');";
			js += "</script> " ;
			
			
			Response.Write(js);
		}

		private void btnCrystalPDF_Click(object sender, System.EventArgs e)
		{
			
			// Open a new page without UI elements
			
			Session.Add("OrderID", this.lstOrderID.SelectedItem.ToString());
			
			string js;

			js = "<script language =javascript>";
			js += "window.open('OrdersPDFExport.aspx',null,'toolbar=0,scrollbars=1,location=0,statusbar=0,menubar=1,resizable=1,width=600,height=400,left=50,top=50');";
			js += "</script> " ;
			
			
			Response.Write(js);
		}
		
		

		}
	}
