<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.ReportNotice" %>
<html>
<head><title>ReportNotice</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="txtSampleName" runat="server" />
  <asp:Label id="lblAssignFirmName" runat="server" />
  <asp:Label id="txtAssignFirmName" runat="server" />
  <asp:Label id="lblAssignTime" runat="server" />
  <asp:Label id="txtAssignTime" runat="server" />
  <asp:TextBox id="txtNotice" runat="server" />
</form>
</body>
</html>
