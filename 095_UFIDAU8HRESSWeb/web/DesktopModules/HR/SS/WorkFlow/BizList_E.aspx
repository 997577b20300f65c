<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.BizList_E" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<iglbar:UltraWebListbar id="UltraWebListbar1" runat="server"><a href="Main.aspx?role=0">业务申请</a></iglbar:UltraWebListbar>
</form>
</body>
</html>
