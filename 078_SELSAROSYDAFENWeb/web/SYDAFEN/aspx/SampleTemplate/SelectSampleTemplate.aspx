<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.SampleTemplate.SelectSampleTemplate" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>SelectSampleTemplate</title></head>
<body>
<form id="ChooseFirm" runat="server">
  <uc:TableCtlNoNavi id="SampleTemplateTable" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblFirmList" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <input type="hidden" id="txtFirmID" runat="server" />
  <input type="hidden" id="txtFirmName" runat="server" />
</form>
</body>
</html>
