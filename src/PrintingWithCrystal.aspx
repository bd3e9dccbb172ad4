<%@ Page language="c#" Codebehind="PrintingWithCrystal.aspx.cs" AutoEventWireup="false" Inherits="OBTETIX.PrintingWithCrystal" %>
<%@ Register TagPrefix="cr" Namespace="CrystalDecisions.Web" Assembly="CrystalDecisions.Web" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>PrintingWithCrystal</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<cr:CrystalReportViewer id="CrystalReportViewer1" runat="server"></cr:CrystalReportViewer>
		</form>
	</body>
</HTML>
