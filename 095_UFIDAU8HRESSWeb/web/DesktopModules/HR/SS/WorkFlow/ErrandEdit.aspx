<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.ErrandEdit" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" OnButtonClicked="UltraWebToolbar1_ButtonClicked"><Items><igtbar:TBarButton Key="new" Text="新增" /><igtbar:TBarButton Key="save" Text="保存" /><igtbar:TBarButton Key="submit" Text="提交" /><igtbar:TBarButton Key="appPerson" Text="申请人员" /><igtbar:TBarButton Key="auditProcess" Text="审批进程" /></Items></igtbar:UltraWebToolbar>
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:Panel id="Panel1" runat="server" />
<asp:Label id="Lbl_Status" runat="server" />
<hr:TextBoxEx id="Txt_Psn" runat="server" />
<hr:TextBoxEx id="Txt_BeginDate" runat="server" />
<asp:TextBox id="Txt_BeginTime" runat="server" />
<hr:TextBoxEx id="Txt_EndDate" runat="server" />
<asp:TextBox id="Txt_EndTime" runat="server" />
<asp:DropDownList id="Ddl_Type" runat="server" />
<asp:TextBox id="Txt_Reason" runat="server" />
<asp:TextBox id="Txt_Remark" runat="server" />
<asp:Label id="Lbl_Creater" runat="server" />
<asp:Label id="Lbl_SubmitOn" runat="server" />
<asp:Label id="Lbl_Auditor" runat="server" />
<asp:Label id="Lbl_AuditOn" runat="server" />
<asp:Panel id="Panel2" runat="server" />
<uc:Gaper id="Gaper1" runat="server" />
<uc:Gaper id="Gaper2" runat="server" />
<asp:HiddenField id="hdd_status" runat="server" />
<asp:HiddenField id="hdd_history" runat="server" />
</form>
</body>
</html>
