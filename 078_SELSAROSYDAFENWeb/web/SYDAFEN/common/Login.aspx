<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.common.Login" %>
<html>
<head><title>Login</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtDBServer" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtPWD" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="TxtAcc" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtUserName" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:TextBox id="txtUserPwd" runat="server" />
  <asp:CheckBox id="chkIsAdmin" runat="server" />
  <asp:Button id="BtnOK" runat="server" OnClick="BtnOK_Click" />
</form>
</body>
</html>
