<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.HMEdit" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" OnButtonClicked="UltraWebToolbar1_ButtonClicked"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="save" Text="保存" /><igtbar:TBarButton Key="submit" Text="提交" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:Label id="lbl_title" runat="server" />
<asp:Label id="Lbl_Status" runat="server" />
<asp:Panel id="Panel1" runat="server" />
<hr:Voucher id="Voucher1" runat="server" />
<asp:Label id="Lbl_SubmitBy" runat="server" />
<asp:Label id="Lbl_SubmitOn" runat="server" />
<asp:Label id="Lbl_AuditBy" runat="server" />
<asp:Label id="Lbl_AuditOn" runat="server" />
<asp:HiddenField id="hdd_status" runat="server" />
<asp:HiddenField id="hdd_getInfo" runat="server" />
<asp:HiddenField id="hdd_history" runat="server" />
<asp:Button id="btn_getInfo" runat="server" />
</form>
</body>
</html>
