<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParasModify" %>
<%@ Register TagPrefix="uc" TagName="DBParas" Src="~/SYDAFEN/aspx/PrivateDB/DBParas.ascx" %>
<html>
<head><title>DBParasModify</title></head>
<body>
<form id="Form1" runat="server">
  <uc:DBParas id="DBParasOperModify" runat="server" />
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Button id="btnConnTest" runat="server" OnClick="btnConnTest_Click" />
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <asp:Label id="lblMessage" runat="server" />
</form>
</body>
</html>
