<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS._PsnPhoto" %>
<html>
<head><title></title></head>
<body>
<form id="Form2" runat="server" enctype="multipart/form-data">
<uc:MsgBox id="MsgBox1" runat="server" />
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server"><Items><igtbar:TBarButton Key="ok" Text="确定" /><igtbar:TBarButton Key="del" Text="删除" /></Items></igtbar:UltraWebToolbar>
<input type="file" id="UploadFile1" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<asp:Panel id="Panel1" runat="server" />
<asp:Image id="Image1" runat="server" />
</form>
</body>
</html>
