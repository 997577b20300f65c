<%@ Page Language="C#" AutoEventWireup="false" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.InvestRightTableQuery" %>
<html>
<head><title>InvestRightTableQuery</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblInvestRightTable" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="lblSortName" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:Label id="lblParentFirmName" runat="server" />
  <asp:TextBox id="txtParentFirmName" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <input type="hidden" id="txtShowData" runat="server" />
</form>
</body>
</html>
