<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.Consolidation" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateParas" Src="~/SYDAFEN/modules/control/ConsolidateParas.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>Consolidation</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnConsolidate" runat="server" OnClick="btnConsolidate_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblTitle" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:RadioButtonList id="RadCalcType" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <uc:ConsolidateParas id="ConsParas" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Button id="btnSubmmit" runat="server" />
</form>
</body>
</html>
