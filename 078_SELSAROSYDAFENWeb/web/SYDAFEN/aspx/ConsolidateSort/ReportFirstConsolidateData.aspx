<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.ConsolidateSort.ReportFirstConsolidateData" %>
<html>
<head><title>ReportFirstConsolidateData</title></head>
<body>
<form id="CellForm" runat="server">
  <input type="hidden" id="txtFormulaData" runat="server" />
  <input type="hidden" id="SheetAttribList" runat="server" />
  <input type="hidden" id="AliasToCoor" runat="server" />
  <input type="hidden" id="ReportedData" runat="server" />
</form>
</body>
</html>
