<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Regulate.RegulateVoucherSum" %>
<html>
<head><title>RegulateVoucherSum</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label3" runat="server" />
  <input type="hidden" id="txtXmlData" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="labFirm" runat="server" />
  <asp:Label id="labPeriod" runat="server" />
  <asp:Label id="Label4" runat="server" />
</form>
</body>
</html>
