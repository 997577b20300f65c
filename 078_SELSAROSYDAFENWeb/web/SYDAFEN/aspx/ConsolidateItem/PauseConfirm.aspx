<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.ConsolidateItem.PauseConfirm" %>
<html>
<head><title>PauseConfirm</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="MessageTitle" runat="server" />
  <asp:Label id="MessageContent" runat="server" />
</form>
</body>
</html>
