<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ConsolidateSortList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>ConsolidateSortList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="TableCtlNoNavi_ConsolidateSort" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:CheckBox id="CheckBox1" runat="server" />
  <asp:DropDownList id="DropDownList_SampleName" runat="server" />
  <asp:DropDownList id="DropDownList_FirmSortName" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblConsoSortList" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtFirmSortName" runat="server" />
</form>
</body>
</html>
