using System;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace OBTETIX
{
	/// <summary>
	/// Loads the order that SimplePrinting put in Session["OrderID"] for the pages that print it: its
	/// header into the "Orders" table and its detail lines into "Order Details".
	/// </summary>
	public class OrderData
	{
		public static DataSet Fill(object orderID)
		{
			SqlConnection sqlConnection1 = new SqlConnection("workstation id=devhost.example;packet size=4096;user id=sa;integrated security=SSPI;data" +
				" source=localhost;persist security info=False;initial catalog=Northwind");
			SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter("SELECT Orders.OrderID, Customers.CompanyName, Orders.ShippedDate, Orders.ShipAddress, " +
				"Orders.ShipCity, Orders.ShipRegion, Orders.ShipPostalCode, Orders.ShipCountry FROM Orders INNER JOIN Customers ON " +
				"Orders.CustomerID = Customers.CustomerID WHERE Orders.OrderID = @OrderID", sqlConnection1);
			sqlDataAdapter1.SelectCommand.Parameters.Add("@OrderID", SqlDbType.Int).Value = Convert.ToInt32(orderID);
			DataSet dsOrder = new DataSet("dsOrder");
			sqlDataAdapter1.Fill(dsOrder, "Orders");

			sqlDataAdapter1.SelectCommand.CommandText = "SELECT [Order Details].ProductID, Products.ProductName, [Order Details].UnitPrice, " +
				"[Order Details].Quantity, [Order Details].Discount FROM [Order Details] INNER JOIN Products ON " +
				"[Order Details].ProductID = Products.ProductID WHERE [Order Details].OrderID = @OrderID";
			sqlDataAdapter1.Fill(dsOrder, "Order Details");
			return dsOrder;
		}

		/// <summary>
		/// The order report that PrintingWithCrystal shows and OrdersPDFExport exports.
		/// </summary>
		public static ReportDocument CreateReport(string reportFile, object orderID)
		{
			ReportDocument report = new ReportDocument();
			report.Load(reportFile);
			report.SetDataSource(Fill(orderID));
			return report;
		}
	}
}
