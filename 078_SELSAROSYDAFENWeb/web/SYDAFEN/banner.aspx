<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.banner" %>
<html>
<head><title>banner</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:HyperLink id="lnkExit" runat="server" />
  <asp:HyperLink id="lnkExport" runat="server" />
</form>
</body>
</html>
