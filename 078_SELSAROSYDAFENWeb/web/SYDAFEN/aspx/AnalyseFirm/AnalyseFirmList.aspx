<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>AnalyseFirmList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnAdd" runat="server" OnClick="btnAdd_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:DataGrid id="dgrFirmList" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblFirmList" runat="server" />
</form>
</body>
</html>
