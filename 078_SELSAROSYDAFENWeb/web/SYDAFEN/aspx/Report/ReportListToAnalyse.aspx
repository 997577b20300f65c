<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.ReportListToAnalyse" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>ReportListToAnalyse</title></head>
<body>
<form id="Form1" runat="server">
  <input type="button" id="btnBack" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSample" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSampleClass" runat="server" />
  <asp:Label id="lblReportFirmName" runat="server" />
  <asp:Label id="lblReportFirm" runat="server" />
  <uc:TableCtl id="UC_ReportListToAnalyse" runat="server" />
</form>
</body>
</html>
