<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Purchase.PurchaseAdd" %>
<%@ Register TagPrefix="uc" TagName="PurchaseModule" Src="~/SYDAFEN/modules/control/PurchaseModule.ascx" %>
<html>
<head><title>PurchaseAdd</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <uc:PurchaseModule id="PurchaseModuleAdd" runat="server" />
</form>
</body>
</html>
