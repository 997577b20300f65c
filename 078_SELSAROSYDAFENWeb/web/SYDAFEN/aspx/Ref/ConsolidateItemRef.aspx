<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Ref.ConsolidateItemRef" %>
<%@ Register TagPrefix="uc" TagName="WebTreeViewCtrl" Src="~/SYDAFEN/modules/component/WebTreeViewCtrl.ascx" %>
<html>
<head><title>ConsolidateItemRef</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <uc:WebTreeViewCtrl id="ConsolidateItemRefTree" runat="server" />
</form>
</body>
</html>
