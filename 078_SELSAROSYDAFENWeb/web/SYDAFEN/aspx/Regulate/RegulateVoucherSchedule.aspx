<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Regulate.RegulateVoucherSchedule" %>
<html>
<head><title>RegulateVoucherSchedule</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label3" runat="server" />
  <input type="hidden" id="txtVoucherData" runat="server" />
</form>
</body>
</html>
