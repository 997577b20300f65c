<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._WorkState" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtbar:UltraWebToolbar id="UltraWebToolbar1" runat="server"><Items><igtbar:TBarButton Key="save" Text="保存" /></Items></igtbar:UltraWebToolbar>
<asp:DropDownList id="DropDownList1" runat="server" />
<asp:TextBox id="TextBox1" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
</form>
</body>
</html>
