<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Main" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<uc:BizList id="BizList1" runat="server" />
<input type="hidden" id="Hidden1" runat="server" />
<iframe name="content" id="content" width="100%" height="500" frameborder="0"></iframe>
<script>document.getElementById('content').src=document.getElementById('Hidden1').value;</script>
</form>
</body>
</html>
