<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.desktop" %>
<html>
<head><title>desktop</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
