<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Regulate.RegulateVoucherWorkPara" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>RegulateVoucherWorkPara</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <select id="DropSampleName" runat="server"></select>
  <asp:TextBox id="txtFisPeriod" runat="server" />
  <asp:TextBox id="txtInstanceID" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <asp:TextBox id="Textbox2" runat="server" />
  <asp:TextBox id="txtFatherFirmName" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSortName" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:Label id="lblFatherFirm" runat="server" />
  <asp:ListBox id="ListBoxFirmRange" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
</form>
</body>
</html>
