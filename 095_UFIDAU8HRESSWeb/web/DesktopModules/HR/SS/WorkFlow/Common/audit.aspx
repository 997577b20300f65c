<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Common._Audit" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<igmisc:WebPanel id="WebPanel1" runat="server" Text="单据"><asp:Literal id="Literal1" runat="server" /></igmisc:WebPanel>
<uc:Gaper id="Gaper1" runat="server" />
<igmisc:WebPanel id="WebPanel2" runat="server" Text="审批历史"><uc:AuditHistory id="AuditHistory1" runat="server" /></igmisc:WebPanel>
<uc:Gaper id="Gaper2" runat="server" />
<igmisc:WebPanel id="WebPanel3" runat="server" Text="审批"><uc:Audit id="Audit1" runat="server" /></igmisc:WebPanel>
</form>
</body>
</html>
