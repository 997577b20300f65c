<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesByIndexTimeFirm" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<html>
<head><title>IndexSearchesByIndexTimeFirm</title></head>
<body>
<form id="Form" runat="server">
  <asp:Button id="btnSaveSeraches" runat="server" />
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
  <asp:Label id="Label4" runat="server" />
  <asp:CheckBox id="chkXIsTotal" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:RadioButtonList id="rbtFirmSpreadType" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:CheckBox id="chkYIsTotal" runat="server" />
  <uc:PeriodCtrl id="periodCtrlStart" runat="server" />
  <uc:PeriodCtrl id="periodCtrlEnd" runat="server" />
  <sw:TreeListSelect id="TreeLSFirm" runat="server" />
  <sw:TreeListSelect id="TreeLSFirmSort" runat="server" />
</form>
</body>
</html>
