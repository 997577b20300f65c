<%@ Page Language="C#" Inherits="SELSARO.U8.Budget.Web.SynDesign.SynSearch" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<%@ Register TagPrefix="wcx" Namespace="WebControlEx" Assembly="WebControlEx" %>
<%@ Register TagPrefix="bm" TagName="OrganTree" Src="~/BM/UserControl/OrganTree.ascx" %>
<html>
<head><title>汇总查询</title></head>
<body>
<form id="Form1" runat="server">
  <iewc:Toolbar id="tlb" runat="server">
    <iewc:ToolbarButton ID="Print" Text="打印" />
    <iewc:ToolbarButton ID="Preview" Text="预览" />
    <iewc:ToolbarButton ID="Export" Text="输出" />
    <iewc:ToolbarSeparator />
    <iewc:ToolbarButton ID="Calc" Text="计算" />
    <iewc:ToolbarButton ID="ReFresh" Text="刷新" />
    <iewc:ToolbarButton ID="Exit" Text="退出" />
  </iewc:Toolbar>
  版本 <select id="Version" runat="server"></select>
  <bm:OrganTree id="objOrganTree" runat="server" />
  <wcx:WebTabControl id="WebTabControl1" runat="server" />
  <input type="hidden" id="WebTabControlXML" runat="server" />
</form>
</body>
</html>
