<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._PsnInfo" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Panel id="Panel1" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:Panel id="Panel3" runat="server" />
<uc:Card id="Card1" runat="server" />
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server" ClientSideClick="psnTool"><Items><igtbar:TBarButton Key="edit" Text="修改" /><igtbar:TBarButton Key="view" Text="照片" /></Items></igtbar:UltraWebToolbar>
<igtab:UltraWebTab id="UltraWebTab1" runat="server"><Tabs><igtab:Tab Text="教育经历" TargetUrl="PsnEduList.aspx" /><igtab:Tab Text="家庭成员" TargetUrl="PsnFamilyList.aspx" /><igtab:Tab Text="工作经历" TargetUrl="PsnWorkList.aspx" /><igtab:Tab Text="任职情况" TargetUrl="PsnJobInfoList.aspx" /><igtab:Tab Text="工作状态" TargetUrl="WorkState.aspx" /></Tabs></igtab:UltraWebTab>
<input type="hidden" id="Hidden1" runat="server" />
<script>
function psnTool(k){window.open(k=='edit'?'PsnInfoEdit.aspx':'PsnPhoto.aspx');return false;}
</script>
</form>
</body>
</html>
