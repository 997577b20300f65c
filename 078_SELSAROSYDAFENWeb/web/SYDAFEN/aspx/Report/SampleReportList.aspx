<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.SampleReportList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>SampleReportList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <uc:TableCtlNoNavi id="UC_SampleReportList" runat="server" />
</form>
</body>
</html>
