<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.Balance.BalanceSearch" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>BalanceSearch</title></head>
<body>
<form id="CreateSampleAssign" runat="server">
  <asp:TextBox id="txtSelectIndex" runat="server" />
  <asp:Button id="Button1" runat="server" OnClick="Button1_Click" />
  <input type="button" id="Button2" runat="server" OnServerClick="Button2_ServerClick" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSampleValue" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSampleClass" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <uc:TableCtlNoNavi id="InstanceModule" runat="server" />
  <asp:Label id="lblBalanceType" runat="server" />
  <asp:DropDownList id="drpBanlanceType" runat="server" />
</form>
</body>
</html>
