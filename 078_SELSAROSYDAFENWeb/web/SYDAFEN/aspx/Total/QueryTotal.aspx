<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Total.QueryTotal" %>
<html>
<head><title>QueryTotal</title></head>
<body>
<form id="CellForm" runat="server">
  <input type="button" id="ExportExcel" runat="server" />
  <input type="hidden" id="AliasToCoor" runat="server" />
  <input type="hidden" id="txtFormulaData" runat="server" />
</form>
</body>
</html>
