<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.ARItem" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<hr:VoucherList id="VoucherList1" runat="server" />
</form>
</body>
</html>
