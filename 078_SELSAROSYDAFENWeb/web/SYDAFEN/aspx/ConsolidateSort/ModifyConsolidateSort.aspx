<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ModifyConsolidateSort" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateSortModule" Src="~/SYDAFEN/modules/control/ConsolidateSortModule.ascx" %>
<html>
<head><title>ModifyConsolidateSort</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblModifyConsoSort" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <uc:ConsolidateSortModule id="ConsolidateSortModule1" runat="server" />
</form>
</body>
</html>
