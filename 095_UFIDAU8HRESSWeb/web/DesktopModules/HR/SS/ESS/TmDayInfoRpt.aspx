<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.TmDayInfoRpt" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<uc:RptRost id="RptRost1" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
</form>
</body>
</html>
