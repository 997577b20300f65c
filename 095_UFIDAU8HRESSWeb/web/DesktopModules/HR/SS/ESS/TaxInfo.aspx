<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web._TaxInfo" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<uc:MsgBox id="MsgBox1" runat="server" />
<asp:DropDownList id="DropDownList1" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<uc:Card id="Card1" runat="server" />
</form>
</body>
</html>
