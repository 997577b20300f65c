<%@ Page Language="C#" AutoEventWireup="true" Inherits="_HRWeb" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<uc:NavBar id="NavBar1" runat="server" />
</form>
</body>
</html>
