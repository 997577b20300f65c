<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.FuncTree" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head><title>FuncTree</title></head>
<body>
<form id="TabTree" runat="server">
  <iewc:TreeView id="TreeView1" runat="server" />
</form>
</body>
</html>
