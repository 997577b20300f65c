<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.HMList" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="tb"><Items><igtbar:TBarButton Key="add" Text="增加" /><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="del" Text="删除" /><igtbar:TBarButton Key="submit" Text="提交" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:Label id="Lbl_Title" runat="server" />
<hr:VoucherList id="VoucherList1" runat="server" />
<uc:Pager id="Pager1" runat="server" />
<asp:HiddenField id="HiddenField1" runat="server" />
<asp:HiddenField id="HiddenField2" runat="server" />
<script>
function tb(k){var ids=vlChecked('VoucherList1_chk');
 if(k=='add'||k=='new'){window.open('HMEdit.aspx?mode=add&'+document.getElementById('HiddenField1').value.substring(1)+'');}
 else if(k=='edit'){if(vlCurrent!='')window.open('HMEdit.aspx?id='+encodeURIComponent(vlCurrent)+'&'+document.getElementById('HiddenField1').value.substring(1)+'');}
 else if(k=='del'||k=='submit'){var r=(k=='del')?HMList.Delete(ids):HMList.Submit(ids);var m=r.error||r.value;if(m)alert(m);location.reload();}
 return false;}
function edit(){tb('edit');}
function nav(){}
</script>
</form>
</body>
</html>
