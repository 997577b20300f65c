<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.OverTimeToRestManagerEdit" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" OnButtonClicked="UltraWebToolbar1_ButtonClicked"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="save" Text="保存" /><igtbar:TBarButton Key="submit" Text="提交" /><igtbar:TBarButton Key="auditProcess" Text="审批进程" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:Label id="Lbl_Status" runat="server" />
<asp:TextBox id="Txt_Id" runat="server" />
<hr:TextBoxEx id="Txt_Name" runat="server" />
<hr:TextBoxEx id="Txt_BeginDate" runat="server" />
<asp:TextBox id="Txt_BeginTime" runat="server" />
<hr:TextBoxEx id="Txt_EndDate" runat="server" />
<asp:TextBox id="Txt_EndTime" runat="server" />
<asp:TextBox id="Txt_Time" runat="server" />
<asp:TextBox id="Txt_Remark" runat="server" />
<asp:Label id="Lbl_SubmitOn" runat="server" />
<asp:Label id="Lbl_AuditOn" runat="server" />
<asp:Label id="Lbl_Auditor" runat="server" />
<uc:Gaper id="Gaper3" runat="server" />
<uc:Gaper id="Gaper5" runat="server" />
<asp:HiddenField id="hdd_status" runat="server" />
</form>
</body>
</html>
