<%@ Page Language="C#" %>
<%@ Import Namespace="UFIDA.U8.HR.Framework.DbAccess" %>
<script runat="server">
// 参照: the key and name columns of the table's rows in the signed-in account; the row chosen goes back into the
// opener's box (target, the name) and its value field (the key).
protected void Page_Load(object sender, EventArgs e)
{
	Global.CheckSession();
	Rows.DataSource = DbSessionFactory.CreateDbSession(Global.ConnectionString, false).GetDataTable(
		string.Format("SELECT [{0}], [{1}] FROM [{2}]", Name("key"), Name("name"), Name("table")));
	Rows.DataBind();
}

private string Name(string field)
{
	return Request[field].Replace("]", "]]");
}
</script>
<html>
<head><title>参照</title></head>
<body>
<table>
<asp:Repeater id="Rows" runat="server"><ItemTemplate><tr onclick="choose(this)"><td><%# HttpUtility.HtmlEncode(Eval("[0]")) %></td><td><%# HttpUtility.HtmlEncode(Eval("[1]")) %></td></tr></ItemTemplate></asp:Repeater>
</table>
<script>
function choose(row){var box=opener.document.getElementById('<%= HttpUtility.JavaScriptStringEncode(Request["target"]) %>'),value=opener.document.getElementById(box.id+'_Value');
box.value=row.cells[1].innerText;value.value=row.cells[0].innerText;if(value.onchange)value.onchange();window.close();}
</script>
</body>
</html>
