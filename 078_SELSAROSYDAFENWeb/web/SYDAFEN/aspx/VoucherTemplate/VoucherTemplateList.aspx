<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.VoucherTemplate.VoucherTemplateList" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>VoucherTemplateList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtl id="VoucherTemplateTable" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
