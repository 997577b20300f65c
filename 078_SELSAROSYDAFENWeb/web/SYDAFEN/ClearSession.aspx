<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.ClearSession" %>
<html>
<head><title>ClearSession</title></head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
