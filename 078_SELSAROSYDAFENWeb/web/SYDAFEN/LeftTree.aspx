<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.LeftTree" %>
<html>
<head><title>LeftTree</title></head>
<body>
<form id="TabTree" runat="server">
</form>
</body>
</html>
