<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.ConsolidateSearchesGuid" %>
<html>
<head><title>ConsolidateSearchesGuid</title></head>
<body>
<form id="SearchesGuidForm" runat="server">
  <asp:Label id="Label6" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:DropDownList id="drpSample" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSearchesTable" runat="server" />
  <asp:TextBox id="txtSampleTypeList" runat="server" />
  <asp:Label id="lblSpan" runat="server" />
  <asp:Label id="lblSame" runat="server" />
  <asp:Label id="lblTimeIndex" runat="server" />
  <asp:Label id="lblIndexTime" runat="server" />
  <asp:Label id="lblType" runat="server" />
  <asp:Label id="lblLoop" runat="server" />
  <asp:Label id="lblSortIndex" runat="server" />
  <asp:Label id="lblIndexSort" runat="server" />
  <asp:Label id="lblFix" runat="server" />
  <asp:Label id="lblNormal" runat="server" />
  <asp:DropDownList id="drpFirmSortName" runat="server" />
  <asp:Label id="Label4" runat="server" />
</form>
</body>
</html>
