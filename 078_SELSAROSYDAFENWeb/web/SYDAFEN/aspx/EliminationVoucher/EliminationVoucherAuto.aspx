<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.EliminationVoucherAuto" %>
<html>
<head><title>EliminationVoucherAuto</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtUser" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label8" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <asp:Label id="Label6" runat="server" />
  <asp:TextBox id="txtCreateDate" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtVoucherSort" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:TextBox id="txtVoucherCode" runat="server" />
</form>
</body>
</html>
