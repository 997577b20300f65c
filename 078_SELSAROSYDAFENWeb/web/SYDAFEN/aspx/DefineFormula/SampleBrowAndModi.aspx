<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.DefineFormula.SampleBrowAndModi" %>
<html>
<head><title>SampleBrowAndModi</title></head>
<body>
<form id="CellForm" runat="server">
</form>
</body>
</html>
