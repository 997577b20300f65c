<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.SampleTemplate.SaveAsTemplate" %>
<html>
<head><title>SaveAsTemplate</title></head>
<body>
<form id="SaveAsSampleTemplateForm" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="lblSelectUploadFile" runat="server" />
  <asp:TextBox id="txtName" runat="server" />
  <asp:Label id="lblDescription" runat="server" />
  <asp:ListBox id="lstAllTemplate" runat="server" />
</form>
</body>
</html>
