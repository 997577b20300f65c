<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.CellForm" %>
<html>
<head><title>CellForm</title></head>
<body>
<form id="Form1" runat="server">
  <input type="button" id="Print" runat="server" />
  <input type="button" id="ReportNotice" runat="server" />
  <input type="button" id="GetForwardReport" runat="server" />
  <input type="button" id="GetForwardReportCon" runat="server" />
  <input type="button" id="GetData" runat="server" />
  <input type="button" id="RepealButton" runat="server" />
  <input type="button" id="RedoButton" runat="server" />
  <input type="button" id="RemoveOldFirm" runat="server" />
  <input type="button" id="Calculate" runat="server" />
  <input type="button" id="Save" runat="server" />
  <input type="button" id="ExportExcel" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <input type="hidden" id="CoverXmlData" runat="server" />
  <input type="hidden" id="SampleXmlData" runat="server" />
  <input type="hidden" id="AliasToCoor" runat="server" />
  <input type="hidden" id="InvestData" runat="server" />
  <input type="hidden" id="InnerData" runat="server" />
  <input type="hidden" id="SaleData" runat="server" />
  <input type="hidden" id="Devalue" runat="server" />
  <input type="hidden" id="txtFormulaData" runat="server" />
</form>
</body>
</html>
