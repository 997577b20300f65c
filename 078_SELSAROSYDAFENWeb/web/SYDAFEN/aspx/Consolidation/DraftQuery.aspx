<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.DraftQuery" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateParas" Src="~/SYDAFEN/modules/control/ConsolidateParas.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>DraftQuery</title></head>
<body>
<form id="ConsolidateQuery" runat="server">
  <asp:Button id="btnAccept" runat="server" OnClick="btnAccept_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblTitle" runat="server" />
  <asp:Label id="lblRptStyle" runat="server" />
  <asp:DropDownList id="drpRptStyle" runat="server" />
  <uc:ConsolidateParas id="ConsolidateParas" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <div id="Div1" runat="server"></div>
</form>
</body>
</html>
