<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.Audit.AuditResultDetail" %>
<html>
<head><title>AuditResultDetail</title></head>
<body>
<form id="QueryAudit" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="labSample" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="lblType" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:DataGrid id="DGAFResult" runat="server" />
</form>
</body>
</html>
