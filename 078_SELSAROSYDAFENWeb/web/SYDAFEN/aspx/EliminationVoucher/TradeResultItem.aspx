<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.TradeResultItem" %>
<html>
<head><title>TradeResultItem</title></head>
<body>
<form id="BalanceResult" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="labSample" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="labPeriod" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="EliminationRateName" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="lblBalanceDeal" runat="server" />
  <asp:TextBox id="txtCellContent" runat="server" />
</form>
</body>
</html>
