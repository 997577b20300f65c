<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._DownLoad" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
