<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Regulate.RegulateDraftQuery" %>
<html>
<head><title>RegulateDraftQuery</title></head>
<body>
<form id="DraftRpt" runat="server">
  <asp:Button id="btnNext" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblDealFirm" runat="server" />
  <asp:Label id="lblFisPeriod" runat="server" />
  <input type="hidden" id="xmlDraft" runat="server" />
  <input type="hidden" id="draftType" runat="server" />
  <input type="hidden" id="compressedLength" runat="server" />
  <input type="hidden" id="FirmNameList" runat="server" />
  <asp:HiddenField id="pageCount" runat="server" />
</form>
</body>
</html>
