<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.SelectElRelationAndBDRule" %>
<html>
<head><title>SelectElRelationAndBDRule</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label1" runat="server" />
  <input type="hidden" id="txtRelationXmlData" runat="server" />
  <input type="hidden" id="txtFirmList" runat="server" />
</form>
</body>
</html>
