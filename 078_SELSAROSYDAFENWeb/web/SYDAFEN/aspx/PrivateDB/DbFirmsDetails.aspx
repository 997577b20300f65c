<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DbFirmsDetails" %>
<html>
<head><title>DbFirmsDetails</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblDbFirm" runat="server" />
  <asp:Label id="lblDbCode" runat="server" />
  <asp:TextBox id="txtDbCode" runat="server" />
  <asp:Label id="lblComputer" runat="server" />
  <asp:TextBox id="txtComputer" runat="server" />
  <asp:Label id="lblInstance" runat="server" />
  <asp:TextBox id="txtInstance" runat="server" />
  <asp:Label id="lblDbName" runat="server" />
  <asp:TextBox id="txtDbName" runat="server" />
  <asp:DataGrid id="dgrDbFirms" runat="server" />
</form>
</body>
</html>
