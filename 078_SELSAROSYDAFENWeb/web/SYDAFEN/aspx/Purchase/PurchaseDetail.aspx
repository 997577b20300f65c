<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Purchase.PurchaseDetail" %>
<%@ Register TagPrefix="uc" TagName="PurchaseModule" Src="~/SYDAFEN/modules/control/PurchaseModule.ascx" %>
<html>
<head><title>PurchaseDetail</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <uc:PurchaseModule id="PurchaseModuleDetail" runat="server" />
</form>
</body>
</html>
