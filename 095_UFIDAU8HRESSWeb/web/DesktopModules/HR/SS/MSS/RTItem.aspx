<%@ Page Language="C#" AutoEventWireup="true" Inherits="MSS_RTItem" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<hr:VoucherList id="VoucherList1" runat="server" />
</form>
</body>
</html>
