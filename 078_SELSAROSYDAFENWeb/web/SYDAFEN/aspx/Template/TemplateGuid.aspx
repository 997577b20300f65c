<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Template.TemplateGuid" %>
<html>
<head><title>TemplateGuid</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnExcute" runat="server" OnClick="BtnExcute_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="labTitle" runat="server" />
  <asp:Label id="labSampleName" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="labType" runat="server" />
  <asp:DropDownList id="lstType" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtDescribe" runat="server" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
</form>
</body>
</html>
