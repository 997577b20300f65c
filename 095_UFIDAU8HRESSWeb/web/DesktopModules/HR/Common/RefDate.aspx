<%@ Page Language="C#" %>
<script runat="server">
// 日期参照: a calendar; the day chosen goes back into the opener's box (target).
protected void Calendar1_SelectionChanged(object sender, EventArgs e)
{
	ClientScript.RegisterStartupScript(GetType(), "choose", string.Format("opener.document.getElementById('{0}').value='{1}';window.close();",
		HttpUtility.JavaScriptStringEncode(Request["target"]), Calendar1.SelectedDate.ToString("yyyy-MM-dd")), true);
}
</script>
<html>
<head><title>日期</title></head>
<body>
<form id="Form1" runat="server">
<asp:Calendar id="Calendar1" runat="server" OnSelectionChanged="Calendar1_SelectionChanged" />
</form>
</body>
</html>
