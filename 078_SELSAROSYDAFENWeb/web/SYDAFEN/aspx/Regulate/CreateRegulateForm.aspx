<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.WEB.aspx.Regulate.CreateRegulateForm" %>
<html>
<head><title>CreateRegulateForm</title></head>
<body>
<form id="form1" runat="server">
  <asp:HiddenField id="hiddenCount" runat="server" />
</form>
</body>
</html>
