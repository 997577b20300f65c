<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.CreateConsolidateInstance" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateInstanceModule" Src="~/SYDAFEN/modules/control/ConsolidateInstanceModule.ascx" %>
<html>
<head><title>CreateConsolidateInstance</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnSave" runat="server" OnClick="btnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblCreateConsoInstance" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <uc:ConsolidateInstanceModule id="ConsolidateInstanceModule1" runat="server" />
</form>
</body>
</html>
