<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmAdd" %>
<%@ Register TagPrefix="uc" TagName="AnalyseFirmParas" Src="~/SYDAFEN/aspx/AnalyseFirm/AnalyseFirmParas.ascx" %>
<html>
<head><title>AnalyseFirmAdd</title></head>
<body>
<form id="Form1" runat="server">
  <uc:AnalyseFirmParas id="AnalyseFirmParasAdd" runat="server" />
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Button id="btnReturn" runat="server" OnClick="btnReturn_Click" />
  <asp:Label id="lblMessage" runat="server" />
</form>
</body>
</html>
