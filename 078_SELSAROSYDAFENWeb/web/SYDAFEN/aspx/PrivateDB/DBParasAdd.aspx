<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParasAdd" %>
<%@ Register TagPrefix="uc" TagName="DBParas" Src="~/SYDAFEN/aspx/PrivateDB/DBParas.ascx" %>
<html>
<head><title>DBParasAdd</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Button id="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
  <asp:Button id="btnConnTest" runat="server" OnClick="btnConnTest_Click" />
  <asp:Button id="btnCreateDB" runat="server" OnClick="btnCreateDB_Click" />
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <uc:DBParas id="DBParasOperAdd" runat="server" />
</form>
</body>
</html>
