<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.EliminationVoucherSchedule" %>
<html>
<head><title>EliminationVoucherSchedule</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label3" runat="server" />
  <input type="hidden" id="txtVoucherData" runat="server" />
</form>
</body>
</html>
