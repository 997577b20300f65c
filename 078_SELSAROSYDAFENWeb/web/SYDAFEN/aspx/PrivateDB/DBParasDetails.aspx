<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParasDetails" %>
<%@ Register TagPrefix="uc" TagName="DBParas" Src="~/SYDAFEN/aspx/PrivateDB/DBParas.ascx" %>
<html>
<head><title>DBParasDetails</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <uc:DBParas id="DBParasOperDetail" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
</form>
</body>
</html>
