<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.SYDAFEN.aspx.Report.ConsResultManagerList" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>ConsResultManagerList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <uc:TableCtlNoNavi id="UC_ConsResultManagerList" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSampleValue" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSampleClass" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="StateSelect" runat="server" />
  <asp:DropDownList id="DDLTreeSelect" runat="server" />
  <asp:Button id="btnSearch" runat="server" OnClick="btnSearch_Click" />
  <input type="button" id="btnBack" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
</form>
</body>
</html>
