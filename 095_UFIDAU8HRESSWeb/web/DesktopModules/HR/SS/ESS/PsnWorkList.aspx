<%@ Page Language="C#" AutoEventWireup="true" Inherits="_PsnWorkList" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="tb"><Items><igtbar:TBarButton Key="add" Text="增加" /><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="del" Text="删除" /><igtbar:TBarButton Key="save" Text="保存" /><igtbar:TBarButton Key="cancel" Text="取消" /></Items></igtbar:UltraWebToolbar>
<hr:VoucherList id="VoucherList1" runat="server" />
<script>
function tb(k){var ids=vlChecked('VoucherList1_chk');
 if(k=='add'||k=='new'){window.open('PsnWorkEdit.aspx?mode=add');}
 else if(k=='edit'){if(vlCurrent!='')window.open('PsnWorkEdit.aspx?id='+encodeURIComponent(vlCurrent)+'');}
 else if(k=='del'||k=='submit'){var r=(k=='del')?_PsnWorkList.Delete(ids):_PsnWorkList.Submit(ids);var m=r.error||r.value;if(m)alert(m);location.reload();}
 return false;}
function edit(){tb('edit');}
function nav(){}
</script>
</form>
</body>
</html>
