<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmDetail" %>
<html>
<head><title>AnalyseFirmDetail</title></head>
<body>
<form id="AnalyseFirmAdd" runat="server">
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblFirmDetail" runat="server" />
  <asp:Label id="lblFirmName" runat="server" />
  <asp:TextBox id="txtFirmName" runat="server" />
  <asp:Label id="lblDbName" runat="server" />
  <asp:TextBox id="txtDbCode" runat="server" />
  <asp:Label id="lblStatus" runat="server" />
  <asp:TextBox id="txtStutas" runat="server" />
</form>
</body>
</html>
