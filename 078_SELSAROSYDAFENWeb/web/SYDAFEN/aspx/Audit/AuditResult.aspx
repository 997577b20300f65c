<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Audit.AuditResult" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>AuditResult</title></head>
<body>
<form id="QueryAudit" runat="server">
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="labSample" runat="server" />
  <asp:Label id="labPeriod" runat="server" />
  <asp:Label id="lblReportFirm" runat="server" />
  <asp:DropDownList id="TPLayer" runat="server" />
  <uc:TableCtlNoNavi id="UC_AuditResultList" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <asp:Button id="btnSearch" runat="server" OnClick="btnSearch_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:DropDownList id="DDLSampleName" runat="server" OnSelectedIndexChanged="DDLSampleName_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="lblSampleT" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="lblSearchType" runat="server" />
  <asp:DropDownList id="DDLSearchType" runat="server" />
  <asp:Label id="lblReportType" runat="server" />
  <asp:DropDownList id="DDLReportType" runat="server" />
  <asp:Label id="lblAuditCon" runat="server" />
  <asp:DropDownList id="DDLFormulaName" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
</form>
</body>
</html>
