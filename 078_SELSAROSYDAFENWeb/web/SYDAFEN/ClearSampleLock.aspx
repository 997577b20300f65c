<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.ClearSampleLock" %>
<html>
<head><title>ClearSampleLock</title></head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
