<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesRpt" %>
<html>
<head><title>IndexSearchesRpt</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="lblFirmTitle" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="drpSearchesType" runat="server" OnSelectedIndexChanged="drpSearchesType_SelectedIndexChanged" AutoPostBack="true" />
  <input type="hidden" id="txtTotalDataString" runat="server" />
  <input type="hidden" id="txtResultXmlData" runat="server" />
</form>
</body>
</html>
