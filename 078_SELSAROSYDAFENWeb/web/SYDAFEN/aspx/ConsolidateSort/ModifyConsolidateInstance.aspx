<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ModifyConsolidateInstance" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateInstanceModule" Src="~/SYDAFEN/modules/control/ConsolidateInstanceModule.ascx" %>
<html>
<head><title>ModifyConsolidateInstance</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblModifyConsoInstance" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <uc:ConsolidateInstanceModule id="ConsolidateInstanceModule1" runat="server" />
</form>
</body>
</html>
