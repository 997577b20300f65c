<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.AuditTest" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<asp:TextBox id="TextBox1" runat="server" />
<asp:TextBox id="TextBox2" runat="server" />
<asp:TextBox id="TextBox3" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
</form>
</body>
</html>
