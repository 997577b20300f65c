<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmResDetail" %>
<html>
<head><title>AnalyseFirmResDetail</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblCaption" runat="server" />
  <asp:Label id="lblFirmCode" runat="server" />
  <asp:TextBox id="txtFirmCode" runat="server" />
  <asp:Label id="lblFirmName" runat="server" />
  <asp:TextBox id="txtFirmName" runat="server" OnTextChanged="txtFirmName_TextChanged" AutoPostBack="true" />
  <asp:Label id="lblDbCode" runat="server" />
  <asp:TextBox id="txtDbCode" runat="server" />
  <asp:DataGrid id="dgrFirmResDetail" runat="server" />
</form>
</body>
</html>
