<%@ Page language="c#" Codebehind="SimplePrinting.aspx.cs" AutoEventWireup="false" Inherits="OBTETIX.SimplePrinting" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>SimplePrinting</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>Order: <asp:DropDownList id="lstOrderID" runat="server" AutoPostBack="True"></asp:DropDownList></P>
			<P>
				<asp:LinkButton id="btnPrintableVersion" runat="server">Printable version</asp:LinkButton> |
				<asp:LinkButton id="btnPrintGeneric" runat="server">Print</asp:LinkButton> |
				<asp:LinkButton id="btnPrintCrystal" runat="server">Print with Crystal Reports</asp:LinkButton> |
				<asp:LinkButton id="btnCrystalPDF" runat="server">Crystal Reports PDF</asp:LinkButton>
			</P>
			<div id="PrintContent" runat="server">
				<P>Customer:<br><asp:TextBox id="txtCustomerName" runat="server" Width="300px"></asp:TextBox></P>
				<P>Address:<br><asp:TextBox id="txtCustomerAddress" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></P>
				<P>Ship date:<br><asp:TextBox id="txtShipDate" runat="server" Width="300px"></asp:TextBox></P>
				<asp:DataGrid id="DataGrid1" runat="server"></asp:DataGrid>
			</div>
			<iframe id="HiddenPrintFrame" runat="server" width="0" height="0" frameborder="0"></iframe>
		</form>
	</body>
</HTML>
