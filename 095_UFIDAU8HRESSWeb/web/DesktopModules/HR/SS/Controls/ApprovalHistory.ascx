<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Common.AuditHistory" %>
<asp:DataGrid id="DataGrid1" runat="server" />
