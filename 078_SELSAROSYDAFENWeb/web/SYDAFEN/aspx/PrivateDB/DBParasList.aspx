<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParasList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>DBParasList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnAdd" runat="server" OnClick="btnAdd_Click" />
  <asp:Button id="btnCreate" runat="server" OnClick="btnCreate_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblDbList" runat="server" />
  <asp:DataGrid id="dgrDbRegister" runat="server" />
</form>
</body>
</html>
