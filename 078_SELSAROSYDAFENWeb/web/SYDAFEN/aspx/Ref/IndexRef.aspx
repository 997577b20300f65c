<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Ref.IndexRef" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head><title>IndexRef</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <iewc:TreeView id="TreeViewRef" runat="server" />
</form>
</body>
</html>
