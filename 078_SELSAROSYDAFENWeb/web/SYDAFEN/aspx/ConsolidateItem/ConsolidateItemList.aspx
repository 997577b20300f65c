<%@ Page Language="C#" AutoEventWireup="false" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateItem.ConsolidateItemList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>ConsolidateItemList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="UC_ConsItemList" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblConsoItemList" runat="server" />
  <asp:DropDownList id="DropDownList1" runat="server" />
</form>
</body>
</html>
