<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.MSS.TRDemandList" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="tb"><Items><igtbar:TBarButton Key="add" Text="增加" /><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="del" Text="删除" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<hr:VoucherList id="VoucherList1" runat="server" />
<uc:Pager id="Pager1" runat="server" />
<script>
function tb(k){var ids=vlChecked('VoucherList1_chk');
 if(k=='add'||k=='new'){window.open('TRAdd.aspx?mode=add');}
 else if(k=='edit'){if(vlCurrent!='')window.open('TRAdd.aspx?id='+encodeURIComponent(vlCurrent)+'');}
 else if(k=='del'||k=='submit'){var r=(k=='del')?TRDemandList.Delete(ids):TRDemandList.Submit(ids);var m=r.error||r.value;if(m)alert(m);location.reload();}
 return false;}
function edit(){tb('edit');}
function nav(){}
</script>
</form>
</body>
</html>
