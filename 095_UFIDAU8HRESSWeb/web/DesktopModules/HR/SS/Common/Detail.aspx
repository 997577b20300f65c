<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.Common.Detail" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<asp:TextBox id="TextBox1" runat="server" />
</form>
</body>
</html>
