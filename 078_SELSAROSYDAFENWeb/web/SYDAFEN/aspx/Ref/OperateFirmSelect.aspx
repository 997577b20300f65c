<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Ref.OperateFirmSelect" %>
<html>
<head><title>OperateFirmSelect</title></head>
<body>
<form id="ConsolidateItemList" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:RadioButtonList id="RadioFirmList" runat="server" />
</form>
</body>
</html>
