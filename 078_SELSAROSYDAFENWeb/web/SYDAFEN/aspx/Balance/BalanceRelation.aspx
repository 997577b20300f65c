<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.Balance.BalanceRelation" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<html>
<head><title>BalanceRelation</title></head>
<body>
<form id="Form1" runat="server">
  <sw:TreeListSelect id="firmList" runat="server" />
  <asp:Button id="Button1" runat="server" OnClick="Button1_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
</form>
</body>
</html>
