<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.DefineSampleDraft" %>
<html>
<head><title>DefineSampleDraft</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtFirm" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtSample" runat="server" />
  <input type="hidden" id="txtXmlData" runat="server" />
  <input type="hidden" id="txtFormulaList" runat="server" />
  <input type="hidden" id="txtBasicIndexList" runat="server" />
  <input type="hidden" id="txtInvestFetchList" runat="server" />
  <asp:Button id="btnPrinte" runat="server" />
  <input type="hidden" id="txtAllAliasData" runat="server" />
</form>
</body>
</html>
