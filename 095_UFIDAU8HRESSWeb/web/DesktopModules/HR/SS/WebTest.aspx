<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebTest.WebForm3" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:TextBox id="server" runat="server" />
<asp:TextBox id="user" runat="server" />
<hr:LabelEx id="LabelEx1" runat="server" />
<asp:TextBox id="pwd" runat="server" />
<asp:DropDownList id="db" runat="server" />
<asp:TextBox id="emp" runat="server" />
<asp:TextBox id="empPwd" runat="server" />
<asp:TextBox id="year" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<asp:Button id="AutofillButton" runat="server" Text="登录" OnClick="AutofillButton_Click" />
<asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
