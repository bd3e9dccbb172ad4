<%@ Page language="c#" Codebehind="OrderPrintableVersion.aspx.cs" AutoEventWireup="false" Inherits="OBTETIX.OrderPrintableVersion" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>Order</title>
	</HEAD>
	<body>
		<P>Customer:<br><asp:Label id="lblCustomerName" runat="server"></asp:Label></P>
		<P>Address:<br><asp:Label id="lblCustomerAddress" runat="server" style="white-space:pre"></asp:Label></P>
		<P>Ship date:<br><asp:Label id="lblShipDate" runat="server"></asp:Label></P>
		<asp:DataGrid id="DataGrid1" runat="server"></asp:DataGrid>
	</body>
</HTML>
