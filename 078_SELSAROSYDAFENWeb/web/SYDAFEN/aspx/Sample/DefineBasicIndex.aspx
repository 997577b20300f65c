<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.DefineBasicIndex" %>
<html>
<head><title>DefineBasicIndex</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtSample" runat="server" />
  <input type="hidden" id="txtIndexData" runat="server" />
</form>
</body>
</html>
