<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Regulate.RegulateQuery" %>
<html>
<head><title>RegulateQuery</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
