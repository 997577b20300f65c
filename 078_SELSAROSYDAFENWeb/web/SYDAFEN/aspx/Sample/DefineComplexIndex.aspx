<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.DefineComplexIndex" %>
<html>
<head><title>DefineComplexIndex</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtSample" runat="server" />
  <input type="hidden" id="txtIndexData" runat="server" />
</form>
</body>
</html>
