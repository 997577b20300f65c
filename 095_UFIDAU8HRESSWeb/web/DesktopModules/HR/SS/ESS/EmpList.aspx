<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.EmpList" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Panel id="Panel1" runat="server" />
<hr:Gaper id="Gaper1" runat="server" />
<uc:Pager id="Pager1" runat="server" />
<asp:DropDownList id="DropDownList1" runat="server"><asp:ListItem Value="hr_v_personInfo.cPsn_Num" Text="编号" /><asp:ListItem Value="hr_v_personInfo.cPsn_Name" Text="姓名" /><asp:ListItem Value="hr_v_personInfo.cDepName" Text="部门" /></asp:DropDownList>
<asp:TextBox id="TextBox1" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<asp:DataGrid id="DataGrid1" runat="server" AllowPaging="true" PagerStyle-Visible="false" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged" />
</form>
</body>
</html>
