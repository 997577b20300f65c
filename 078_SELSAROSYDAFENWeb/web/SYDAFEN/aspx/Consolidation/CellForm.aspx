<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.CellForm" %>
<html>
<head><title>CellForm</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <input type="hidden" id="SampleXmlData" runat="server" />
  <input type="hidden" id="AliasToCoor" runat="server" />
</form>
</body>
</html>
