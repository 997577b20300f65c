<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.VoucherTemplate.EditVoucherTemplate" %>
<html>
<head><title>EditVoucherTemplate</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblAddTitle" runat="server" />
  <asp:Label id="lblModiTitle" runat="server" />
  <asp:Label id="Label14" runat="server" />
  <asp:TextBox id="txtCode" runat="server" />
  <asp:Label id="Label13" runat="server" />
  <asp:TextBox id="txtName" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label12" runat="server" />
  <asp:TextBox id="txtCreateDate" runat="server" />
  <input type="hidden" id="txtVoucherAndItemData" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:TextBox id="txtFiller" runat="server" />
</form>
</body>
</html>
