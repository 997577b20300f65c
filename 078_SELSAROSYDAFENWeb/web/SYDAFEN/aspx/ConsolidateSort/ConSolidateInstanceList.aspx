<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ConSolidateInstanceList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>ConSolidateInstanceList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="分类编码" runat="server" />
  <uc:TableCtlNoNavi id="InstanceListModule" runat="server" />
  <input type="button" id="btnAdd" runat="server" OnServerClick="btnAdd_ServerClick" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblConsoInstanceList" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtFirmSortName" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
</form>
</body>
</html>
