<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Purchase.PurchaseList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>PurchaseList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <uc:TableCtl id="TableControl" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="lblLabel2" runat="server" />
</form>
</body>
</html>
