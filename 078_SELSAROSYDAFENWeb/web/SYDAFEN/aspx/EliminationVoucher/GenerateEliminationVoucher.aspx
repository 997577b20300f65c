<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.GenerateEliminationVoucher" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateParas" Src="~/SYDAFEN/modules/control/ConsolidateParas.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>GenerateEliminationVoucher</title></head>
<body>
<form id="Form1" runat="server">
  <uc:ConsolidateParas id="ConsParas" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Button id="btnAddToQueue" runat="server" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblMail" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblMobil" runat="server" />
  <asp:Button id="BtnExcute" runat="server" OnClick="BtnExcute_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:CheckBox id="CBqy" runat="server" />
  <asp:DropDownList id="DDLQy" runat="server" />
  <asp:CheckBox id="chkLongTermInvest" runat="server" />
  <asp:CheckBox id="chkInvestIncome" runat="server" />
  <asp:CheckBox id="chkYygj" runat="server" />
  <asp:CheckBox id="CBNbxs" runat="server" />
  <asp:CheckBox id="CBNbwl" runat="server" />
  <asp:Button id="BtnSel" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <input type="hidden" id="ReturnValue" runat="server" />
</form>
</body>
</html>
