<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Ref.FirmSortRef" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head><title>FirmSortRef</title></head>
<body>
<form id="Form1" runat="server">
  <asp:RadioButton id="RadLS" runat="server" />
  <asp:RadioButton id="RadTV" runat="server" />
  <iewc:TreeView id="TreeView1" runat="server" />
  <iewc:TreeView id="TreeView2" runat="server" />
</form>
</body>
</html>
