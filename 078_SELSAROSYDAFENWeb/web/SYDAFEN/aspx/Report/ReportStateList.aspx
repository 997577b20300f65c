<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.ReportStateList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>ReportStateList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSampleValue" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSampleClass" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="StateSelect" runat="server" />
  <asp:DropDownList id="DDLStateSelect" runat="server" OnSelectedIndexChanged="DDLStateSelect_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Button id="btnSearch" runat="server" OnClick="btnSearch_Click" />
  <input type="button" id="btnBack" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <input type="button" id="Button1" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <uc:TableCtlNoNavi id="UC_ReportStateList" runat="server" />
</form>
</body>
</html>
