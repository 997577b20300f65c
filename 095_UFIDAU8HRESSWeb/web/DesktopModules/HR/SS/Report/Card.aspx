<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._Card" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<uc:Card id="Card1" runat="server" />
</form>
</body>
</html>
