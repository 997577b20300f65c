<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.SampleBrowse" %>
<html>
<head><title>SampleBrowse</title></head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
