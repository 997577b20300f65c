<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ConsolidateInstanceDetail" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateInstanceModule" Src="~/SYDAFEN/modules/control/ConsolidateInstanceModule.ascx" %>
<html>
<head><title>ConsolidateInstanceDetail</title></head>
<body>
<form id="Form1" runat="server">
  <uc:ConsolidateInstanceModule id="ConsolidateInstanceModule1" runat="server" />
  <asp:Label id="lblConsoInstanceDetail" runat="server" />
</form>
</body>
</html>
