<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.CalendarRef" %>
<html>
<head><title>CalendarRef</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Calendar id="Calendar1" runat="server" OnSelectionChanged="Calendar1_SelectionChanged" />
</form>
</body>
</html>
