<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.HTList" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Panel id="Panel1" runat="server" />
<asp:DropDownList id="DropDownList1" runat="server" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateColumn HeaderText="查看"><ItemTemplate><asp:HyperLink id="ContractId" runat="server" Text="卡片" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="cPsn_Num" HeaderText="人员编码" /><asp:BoundColumn DataField="vContractCode" HeaderText="合同编号" /><asp:BoundColumn DataField="vContractCode" /><asp:BoundColumn DataField="rHtState" /><asp:BoundColumn DataField="rSignState" /><asp:BoundColumn DataField="dsigndate" DataFormatString="{0:yyyy-MM-dd}" /></Columns></asp:DataGrid>
<script>
function openWindow(u,w,h){window.open(u,'','width='+w+',height='+h);}
</script>
</form>
</body>
</html>
