<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.Help" %>
<html>
<head><title>Help</title></head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
