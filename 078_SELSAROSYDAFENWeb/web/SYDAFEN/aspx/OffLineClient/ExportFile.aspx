<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.OffLineClient.ExportFile" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<html>
<head><title>ExportFile</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="Button1" runat="server" OnClick="Button1_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:CheckBox id="includeData" runat="server" OnCheckedChanged="includeData_CheckedChanged" AutoPostBack="true" />
  <asp:DropDownList id="DDLDataFirm" runat="server" />
  <asp:DropDownList id="DDLSample" runat="server" OnSelectedIndexChanged="DDLSample_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="lblIsReportData" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSampleT" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSelectFirm" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:TextBox id="Textbox1" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
</form>
</body>
</html>
