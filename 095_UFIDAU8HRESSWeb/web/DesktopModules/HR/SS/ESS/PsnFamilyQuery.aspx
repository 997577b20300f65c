<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.ARQuery" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Panel id="Panel1" runat="server" />
<hr:TextBoxEx id="txt_activity" runat="server" />
<hr:TextBoxEx id="txt_result" runat="server" />
<hr:TextBoxEx id="txt_begin" runat="server" />
<hr:TextBoxEx id="txt_end" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
</form>
</body>
</html>
