<%@ Page language="c#" Codebehind="OrdersPDFExport.aspx.cs" AutoEventWireup="false" Inherits="OBTETIX.OrdersPDFExport" %>
