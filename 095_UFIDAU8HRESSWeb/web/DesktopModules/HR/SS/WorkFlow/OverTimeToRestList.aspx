<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.OverTimeToRestList" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="tb"><Items><igtbar:TBarButton Key="add" Text="增加" /><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="del" Text="删除" /><igtbar:TBarButton Key="submit" Text="提交" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<hr:VoucherList id="VoucherList1" runat="server" />
<uc:Pager id="Pager1" runat="server" />
<asp:Panel id="Panel1" runat="server" />
<uc:Gaper id="Gaper1" runat="server" />
<script>
var role=(location.search.match(/role=(\d)/)||[0,'0'])[1];
function tb(k){var ids=vlChecked('VoucherList1_chk');
 if(k=='add'||k=='new'){window.open('OverTimeToRestEdit.aspx?mode=add&role='+role+'');}
 else if(k=='edit'){if(vlCurrent!='')window.open('OverTimeToRestEdit.aspx?id='+encodeURIComponent(vlCurrent)+'&role='+role+'');}
 else if(k=='del'||k=='submit'){var r=(k=='del')?OverTimeToRestList.Delete(ids,'HR.OverTimeToRest',role):OverTimeToRestList.Submit(ids);var m=r.error||r.value;if(m)alert(m);location.reload();}
 return false;}
function edit(){tb('edit');}
function nav(){}
</script>
</form>
</body>
</html>
