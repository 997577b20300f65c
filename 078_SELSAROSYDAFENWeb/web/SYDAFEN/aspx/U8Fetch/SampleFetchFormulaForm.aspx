<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.U8Fetch.SampleFetchFormulaForm" %>
<html>
<head><title>SampleFetchFormulaForm</title></head>
<body>
<form id="CellForm" runat="server">
  <asp:Panel id="Panel1" runat="server" />
  <input type="button" id="btnSaveTemplet" runat="server" />
  <input type="button" id="btnGetTemplet" runat="server" />
</form>
</body>
</html>
