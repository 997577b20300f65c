<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.ARList" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="arTool"><Items><igtbar:TBarButton Key="query" Text="查询" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<hr:VoucherList id="VoucherList1" runat="server" />
<uc:Gaper id="Gaper2" runat="server" />
<input type="hidden" id="Txt_query" runat="server" />
<asp:Button id="BtnQuery" runat="server" Text="查询" OnClick="BtnQuery_Click" />
<asp:DataGrid id="DataGrid1" runat="server" />
<uc:Pager id="Pager1" runat="server" />
<script>
function arTool(k){var q=window.showModalDialog?window.showModalDialog('PsnFamilyQuery.aspx'):prompt('条件');if(q!=null){document.getElementById('Txt_query').value=q;document.getElementById('BtnQuery').click();}return false;}
function nav(){}
function openWindow(u,w,h){window.open(u,'','width='+w+',height='+h);}
</script>
</form>
</body>
</html>
