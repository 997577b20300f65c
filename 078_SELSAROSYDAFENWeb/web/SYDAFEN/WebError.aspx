<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.WebError" %>
<html>
<head><title>WebError</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="LabTitle" runat="server" />
  <asp:Label id="LabCause" runat="server" />
  <asp:Label id="LabResolve" runat="server" />
  <asp:Label id="LabPerson" runat="server" />
  <asp:Label id="LabID" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
