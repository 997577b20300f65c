<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Index_E" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
