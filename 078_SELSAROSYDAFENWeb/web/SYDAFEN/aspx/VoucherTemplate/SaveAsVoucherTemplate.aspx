<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.VoucherTemplate.SaveAsVoucherTemplate" %>
<html>
<head><title>SaveAsVoucherTemplate</title></head>
<body>
<form id="VoucherForm" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblModiTitle" runat="server" />
  <asp:Label id="Label14" runat="server" />
  <asp:TextBox id="txtCode" runat="server" />
  <asp:Label id="Label13" runat="server" />
  <asp:TextBox id="txtName" runat="server" />
  <asp:Label id="lblDescription" runat="server" />
  <asp:ListBox id="lstAllTemplate" runat="server" />
</form>
</body>
</html>
