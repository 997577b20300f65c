<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.SampleTemplate.EditSampleTemplate" %>
<html>
<head><title>EditSampleTemplate</title></head>
<body>
<form id="CellForm" runat="server">
</form>
</body>
</html>
