<%@ Page Language="C#" AutoEventWireup="true" Inherits="_PsnEduList" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<uc:Pager id="Pager1" runat="server" />
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="tb"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="del" Text="删除" /><igtbar:TBarButton Key="sub" Text="子集" /><igtbar:TBarButton Key="unSub" Text="取消子集" /></Items></igtbar:UltraWebToolbar>
<hr:VoucherList id="VoucherList1" runat="server" />
<script>
function tb(k){var ids=vlChecked('VoucherList1_chk');
 if(k=='add'||k=='new'){window.open('PsnEduEdit.aspx?mode=add');}
 else if(k=='edit'){if(vlCurrent!='')window.open('PsnEduEdit.aspx?id='+encodeURIComponent(vlCurrent)+'');}
 else if(k=='del'||k=='submit'){var r=(k=='del')?_PsnEduList.Delete(ids):_PsnEduList.Submit(ids);var m=r.error||r.value;if(m)alert(m);location.reload();}
 return false;}
function edit(){tb('edit');}
function nav(){}
</script>
</form>
</body>
</html>
