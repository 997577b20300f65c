<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmResList" %>
<html>
<head><title>AnalyseFirmResList</title></head>
<body>
<form id="AnalyseFirmResDetail" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblResList" runat="server" />
  <asp:DataGrid id="dgrFirmResList" runat="server" />
</form>
</body>
</html>
