<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.MSS.TRAdd" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="save" Text="保存" /></Items></igtbar:UltraWebToolbar>
<asp:Panel id="Panel1" runat="server" />
<hr:Voucher id="Voucher1" runat="server" />
<asp:HiddenField id="hdd_status" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
</form>
</body>
</html>
