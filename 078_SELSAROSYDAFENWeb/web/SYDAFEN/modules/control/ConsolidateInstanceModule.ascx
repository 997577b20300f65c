<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.ConsolidateInstanceModule" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
  <asp:TextBox id="Textbox1" runat="server" />
  <asp:Button id="Button1" runat="server" />
  <asp:Button id="btnFirmRange" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
  <table id="Table1" runat="server"><tr><td></td></tr></table>
  <asp:Label id="lblSampleName" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="lblFirmSortNamee" runat="server" />
  <asp:TextBox id="txtFirmSortName" runat="server" />
  <asp:Label id="lblSortName" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="lblFatherFirmName" runat="server" />
  <asp:TextBox id="txtFatherName" runat="server" />
  <asp:Label id="lblPeriodYear" runat="server" />
  <asp:Label id="lblErrorMsg" runat="server" />
