<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.MSS.RTEdit" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<uc:MsgBox id="MsgBox1" runat="server" />
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="rtTool"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="add" Text="增加" /><igtbar:TBarButton Key="del" Text="删除" /><igtbar:TBarButton Key="save" Text="保存" /></Items></igtbar:UltraWebToolbar>
<hr:Voucher id="Voucher1" runat="server" />
<uc:Gaper id="Gaper2" runat="server" />
<uc:Gaper id="Gaper1" runat="server" />
<hr:VoucherList id="VoucherList1" runat="server" />
<asp:Button id="save" runat="server" OnClick="save_Click" />
<script>
function rtTool(k){if(k=='new'){location.href='RTEdit.aspx?mode=add';return false;}return true;}
</script>
</form>
</body>
</html>
