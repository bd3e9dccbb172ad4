<%@ Page language="c#" Codebehind="SimplePrintingWithFrames.aspx.cs" AutoEventWireup="false" Inherits="OBTETIX.SimplePrintingWithFrames" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>SimplePrintingWithFrames</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>Order: <asp:DropDownList id="lstOrderID" runat="server" AutoPostBack="True"></asp:DropDownList></P>
			<P>Customer:<br><asp:TextBox id="txtCustomerName" runat="server" Width="300px"></asp:TextBox></P>
			<P>Address:<br><asp:TextBox id="txtCustomerAddress" runat="server" Width="300px" TextMode="MultiLine" Rows="3"></asp:TextBox></P>
			<P>Ship date:<br><asp:TextBox id="txtShipDate" runat="server" Width="300px"></asp:TextBox></P>
		</form>
	</body>
</HTML>
