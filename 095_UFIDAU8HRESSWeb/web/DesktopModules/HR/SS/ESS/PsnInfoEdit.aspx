<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._PsnInfoEdit" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server"><Items><igtbar:TBarButton Key="save" Text="保存" /></Items></igtbar:UltraWebToolbar>
<asp:Panel id="Panel1" runat="server" />
<hr:Voucher id="Voucher1" runat="server" />
<input type="hidden" id="Hidden1" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
</form>
</body>
</html>
