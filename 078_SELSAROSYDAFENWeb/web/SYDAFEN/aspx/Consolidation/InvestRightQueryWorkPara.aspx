<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.InvestRightQueryWorkPara" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateParas" Src="~/SYDAFEN/modules/control/ConsolidateParas.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>InvestRightQueryWorkPara</title></head>
<body>
<form id="Form1" runat="server">
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <asp:TextBox id="txtFatherFirmName" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:ListBox id="ListBoxFirmRange" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSortName" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="lblParentFirmName" runat="server" />
  <uc:ConsolidateParas id="ConsParas" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
