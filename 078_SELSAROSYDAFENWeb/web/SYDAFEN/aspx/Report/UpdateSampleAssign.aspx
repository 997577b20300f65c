<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.UpdateSampleAssign" %>
<html>
<head><title>UpdateSampleAssign</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSample" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="lblDate" runat="server" />
  <asp:Label id="lblIsAudit" runat="server" />
  <asp:CheckBox id="IsPass" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:TextBox id="txtNotice" runat="server" />
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:TextBox id="tableStamp" runat="server" />
</form>
</body>
</html>
