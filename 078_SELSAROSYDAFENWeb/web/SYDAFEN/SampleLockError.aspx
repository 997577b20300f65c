<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.SampleLockError" %>
<html>
<head><title>SampleLockError</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="LabCause" runat="server" />
</form>
</body>
</html>
