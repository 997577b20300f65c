<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.DefineFormula.DefineFormula" %>
<html>
<head><title>DefineFormula</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <input type="hidden" id="txtFormulaData" runat="server" />
  <input type="hidden" id="txtConsolidateSheet" runat="server" />
  <input type="hidden" id="txtAliasToCoor" runat="server" />
</form>
</body>
</html>
