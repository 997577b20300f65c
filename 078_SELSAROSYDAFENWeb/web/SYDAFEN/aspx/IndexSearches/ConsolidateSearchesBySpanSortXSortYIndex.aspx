<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.ConsolidateSearchesBySpanSortXSortYIndex" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<%@ Register TagPrefix="uc" TagName="TreeListSelect" Src="~/SYDAFEN/modules/component/TreeListSelect.ascx" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<html>
<head><title>ConsolidateSearchesBySpanSortXSortYIndex</title></head>
<body>
<form id="Form" runat="server">
  <asp:Button id="btnSearches" runat="server" OnClick="btnSearches_Click" />
  <asp:Button id="btnSaveSearches" runat="server" OnClick="btnSaveSearches_Click" />
  <asp:Label id="Label6" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:TextBox id="txtFirmSortName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSearchesTable" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <asp:Label id="Label10" runat="server" />
  <asp:CheckBox id="chkXIsTotal" runat="server" />
  <sw:DualListBox id="LSelectSort" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:CheckBox id="chkYIsTotal" runat="server" />
  <uc:TreeListSelect id="TreeLSIndex" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
</form>
</body>
</html>
