<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesGuid" %>
<html>
<head><title>IndexSearchesGuid</title></head>
<body>
<form id="SearchesGuidForm" runat="server">
  <asp:Button id="Button1" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="drpSample" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSearchesTable" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Label id="Label8" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:Label id="Label10" runat="server" />
  <asp:Label id="Label11" runat="server" />
  <asp:Label id="Label12" runat="server" />
  <asp:Label id="Label13" runat="server" />
  <asp:Label id="Label14" runat="server" />
  <asp:Label id="Label15" runat="server" />
  <asp:Label id="Label16" runat="server" />
  <asp:TextBox id="txtSampleTypeList" runat="server" />
</form>
</body>
</html>
