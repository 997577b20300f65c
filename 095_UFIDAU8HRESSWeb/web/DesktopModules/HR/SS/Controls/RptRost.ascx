<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.RptRost" %>
<input type="hidden" id="cellData" runat="server" />
