<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesByIndexFirmTime" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<html>
<head><title>IndexSearchesByIndexFirmTime</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnSearches" runat="server" OnClick="btnSearches_Click" />
  <asp:Button id="btnSaveSearches" runat="server" OnClick="btnSaveSearches_Click" />
  <asp:Label id="Label10" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSearchesTable" runat="server" />
  <asp:Label id="Label6" runat="server" />
  <asp:TextBox id="txtIndexRefValue" runat="server" />
  <asp:TextBox id="txtIndex" runat="server" />
  <asp:Label id="lblSearchesType" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="Label8" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:RadioButtonList id="rbtFirmSpreadType" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:CheckBox id="chkXIsTotal" runat="server" />
  <sw:TreeListSelect id="TreeLSFirmSort" runat="server" />
  <sw:TreeListSelect id="TreeLSFirm" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:CheckBox id="chkYIsTotal" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:TextBox id="txtFirmSortLevel" runat="server" />
  <sw:DualListBox id="firmList" runat="server" />
  <uc:PeriodCtrl id="periodCtrlStart" runat="server" />
  <uc:PeriodCtrl id="periodCtrlEnd" runat="server" />
  <asp:Button id="btnSaveSeraches" runat="server" />
</form>
</body>
</html>
