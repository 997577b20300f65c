<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Audit.AuditResultForReportFirm" %>
<html>
<head><title>AuditResultForReportFirm</title></head>
<body>
<form id="QueryAudit" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="labSample" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="lblType" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:DataGrid id="DGAFResult" runat="server" />
  <asp:Button id="btnClose" runat="server" OnClick="btnClose_Click" />
  <asp:Label id="AuditResultTitle" runat="server" />
</form>
</body>
</html>
