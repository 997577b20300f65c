<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.AppPersonItem" %>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanged="DataGrid1_PageIndexChanged"><Columns><asp:TemplateColumn><ItemTemplate><asp:CheckBox id="chk" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="cPsn_Num" HeaderText="人员编码" /><asp:BoundColumn DataField="cPsn_Name" HeaderText="姓名" /><asp:BoundColumn DataField="cDepName" HeaderText="部门" /></Columns></asp:DataGrid>
<input type="hidden" name="PsnIds" /><input type="hidden" name="Mode" />
</form>
</body>
</html>
