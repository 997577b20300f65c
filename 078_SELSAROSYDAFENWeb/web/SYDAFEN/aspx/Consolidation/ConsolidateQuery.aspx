<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.ConsolidateQuery" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateParas" Src="~/SYDAFEN/modules/control/ConsolidateParas.ascx" %>
<html>
<head><title>ConsolidateQuery</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnAccept" runat="server" OnClick="btnAccept_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblTitle" runat="server" />
  <asp:Label id="lblRptStyle" runat="server" />
  <asp:DropDownList id="drpRptStyle" runat="server" />
  <asp:Label id="lblCadidateRpts" runat="server" />
  <asp:Label id="lblSelectedRpts" runat="server" />
  <sw:DualListBox id="rptList" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <uc:ConsolidateParas id="ConsolidateParas" runat="server" />
  <asp:Button id="btnCancel" runat="server" />
  <asp:Button id="Button1" runat="server" />
</form>
</body>
</html>
