<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate.GenerateRegulateVoucher" %>
<html>
<head><title>GenerateRegulateVoucher</title></head>
<body>
<form id="form1" runat="server">
  <asp:HiddenField id="hiddenCount" runat="server" />
</form>
</body>
</html>
