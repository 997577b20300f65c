<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.OffLineClient.Import" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>Import</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblSelectUploadFile" runat="server" />
  <asp:TextBox id="TextBox1" runat="server" />
  <asp:Button id="btnTrans" runat="server" OnClick="btnTrans_Click" />
  <asp:TextBox id="txtFileData" runat="server" />
</form>
</body>
</html>
