<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.EliminationVoucherManual" %>
<html>
<head><title>EliminationVoucherManual</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtUser" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label10" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:Label id="Label11" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <asp:Label id="Label12" runat="server" />
  <asp:TextBox id="txtCreateDate" runat="server" />
  <asp:Label id="Label13" runat="server" />
  <asp:TextBox id="txtVoucherSort" runat="server" />
  <asp:Label id="Label14" runat="server" />
  <asp:TextBox id="txtVoucherCode" runat="server" />
  <asp:TextBox id="txtStatus" runat="server" />
</form>
</body>
</html>
