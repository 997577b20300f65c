<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8Fetch.WebFetchParameter" %>
<html>
<head><title>WebFetchParameter</title></head>
<body>
<form id="Form1" runat="server">
  <input type="button" id="btnOK" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtFirmName" runat="server" />
  <asp:TextBox id="txtAppServerName" runat="server" />
  <asp:TextBox id="txtSourceName" runat="server" />
  <asp:TextBox id="txtAccID" runat="server" />
  <asp:TextBox id="txtAccDate" runat="server" />
  <asp:TextBox id="txtFirmCode" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <input type="button" id="btnCancel" runat="server" />
</form>
</body>
</html>
