<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.SampleTemplate.AddSampleTemplate" %>
<html>
<head><title>AddSampleTemplate</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblAddTitle" runat="server" />
  <asp:Label id="lblModiTitle" runat="server" />
  <asp:Label id="lblSelectUploadFile" runat="server" />
  <asp:TextBox id="txtName" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
</form>
</body>
</html>
