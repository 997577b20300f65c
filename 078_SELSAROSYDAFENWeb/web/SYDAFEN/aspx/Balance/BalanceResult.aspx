<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.Balance.BalanceResult" %>
<html>
<head><title>BalanceResult</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="labSample" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="labPeriod" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="EliminationRateName" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:DropDownList id="IsRight" runat="server" OnSelectedIndexChanged="IsRight_SelectedIndexChanged" AutoPostBack="true" />
  <input type="hidden" id="txtCellContent" runat="server" />
</form>
</body>
</html>
