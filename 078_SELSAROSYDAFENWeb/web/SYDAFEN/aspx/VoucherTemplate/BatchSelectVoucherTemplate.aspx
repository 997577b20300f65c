<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.VoucherTemplate.BatchSelectVoucherTemplate" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>BatchSelectVoucherTemplate</title></head>
<body>
<form id="CellForm" runat="server">
  <uc:TableCtlNoNavi id="VoucherTemplateList" runat="server" />
  <asp:Button id="btnImport" runat="server" OnClick="btnImport_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <input type="hidden" id="txtVoucherList" runat="server" />
  <input type="hidden" id="txtVoucherIDs" runat="server" />
</form>
</body>
</html>
