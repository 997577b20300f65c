<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.Audit.SelectFirms" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<html>
<head><title>SelectFirms</title></head>
<body>
<form id="Form1" runat="server">
  <sw:TreeListSelect id="TreeListSelect1" runat="server" />
  <asp:Button id="btnAudit" runat="server" OnClick="btnAudit_Click" />
  <asp:Button id="Button1" runat="server" OnClick="Button1_Click" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
</form>
</body>
</html>
