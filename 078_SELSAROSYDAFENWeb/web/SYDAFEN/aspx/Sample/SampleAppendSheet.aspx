<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.SampleAppendSheet" %>
<html>
<head><title>SampleAppendSheet</title></head>
<body>
<form id="CellForm" runat="server">
</form>
</body>
</html>
