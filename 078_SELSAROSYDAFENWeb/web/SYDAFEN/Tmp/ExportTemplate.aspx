<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.Tmp.ExportTemplate" %>
<html>
<head><title>ExportTemplate</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="drpSample" runat="server" OnSelectedIndexChanged="drpSample_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Button id="Btn_Export" runat="server" />
  <asp:Label id="Label3" runat="server" />
</form>
</body>
</html>
