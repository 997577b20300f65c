<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Audit.ExecAudit" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>ExecAudit</title></head>
<body>
<form id="Form1" runat="server">
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <asp:Button id="btnAudit" runat="server" OnClick="btnAudit_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtCellContent" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="DDLSampleName" runat="server" OnSelectedIndexChanged="DDLSampleName_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:DropDownList id="DDLReportType" runat="server" OnSelectedIndexChanged="DDLReportType_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="StateSelect" runat="server" />
  <asp:DropDownList id="DDLFirmSort" runat="server" OnSelectedIndexChange="DDLFirmSort_SelectedIndexChange" />
  <asp:Label id="lblConSort" runat="server" />
  <asp:DropDownList id="DDLConSort" runat="server" />
</form>
</body>
</html>
