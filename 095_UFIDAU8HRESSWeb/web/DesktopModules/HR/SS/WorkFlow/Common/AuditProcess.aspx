<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Common.AuditProcess" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label id="Lbl_Title" runat="server" />
<uc:AuditHistory id="AuditHistory1" runat="server" />
</form>
</body>
</html>
