<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Purchase.PurchaseBrowse" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>PurchaseBrowse</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:DropDownList id="DropDownList1" runat="server" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="lblLabel2" runat="server" />
  <uc:TableCtl id="TableControl" runat="server" />
</form>
</body>
</html>
