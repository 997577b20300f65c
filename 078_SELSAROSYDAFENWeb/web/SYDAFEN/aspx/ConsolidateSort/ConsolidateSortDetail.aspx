<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.ConsolidateSortDetail" %>
<%@ Register TagPrefix="uc" TagName="ConsolidateSortModule" Src="~/SYDAFEN/modules/control/ConsolidateSortModule.ascx" %>
<html>
<head><title>ConsolidateSortDetail</title></head>
<body>
<form id="Form1" runat="server">
  <input type="button" id="btnSave" runat="server" />
  <uc:ConsolidateSortModule id="ConsolidateSortModule1" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblConsoSortDetail" runat="server" />
</form>
</body>
</html>
