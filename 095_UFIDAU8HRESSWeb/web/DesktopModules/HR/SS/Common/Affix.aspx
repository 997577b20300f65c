<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._Affix1" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server" enctype="multipart/form-data">
<uc:Affix id="Affix1" runat="server" />
<uc:MsgBox id="MsgBox1" runat="server" />
</form>
</body>
</html>
