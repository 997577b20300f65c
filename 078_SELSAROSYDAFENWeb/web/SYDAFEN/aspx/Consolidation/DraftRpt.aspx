<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Consolidation.DraftRpt" %>
<html>
<head><title>DraftRpt</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnPrint" runat="server" />
  <input type="hidden" id="Hidden2" runat="server" />
  <input type="button" id="Button1" runat="server" />
  <asp:Button id="btnNext" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblDealFirm" runat="server" />
  <asp:Label id="lblFisPeriod" runat="server" />
  <input type="hidden" id="xmlDraft" runat="server" />
  <input type="hidden" id="draftType" runat="server" />
  <input type="hidden" id="compressedLength" runat="server" />
  <input type="hidden" id="FirmNameList" runat="server" />
  <input type="hidden" id="pageCount" runat="server" />
</form>
</body>
</html>
