<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.SeeConsolidateFirmRange" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>SeeConsolidateFirmRange</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="FirmRangeTable" runat="server" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
