<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.ESS.TMDayInfo" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:RadioButton id="Radiobutton1" runat="server" GroupName="by" Checked="true" Text="按期间" OnCheckedChanged="Radiobutton1_CheckedChanged" />
<asp:RadioButton id="Radiobutton2" runat="server" GroupName="by" Text="按日期" />
<asp:DropDownList id="Dropdownlist1" runat="server" />
<table id="Table1" runat="server" style="display:none"><tr><td><igsch:WebDateChooser id="Webdatechooser1" runat="server" /></td><td><igsch:WebDateChooser id="Webdatechooser2" runat="server" /></td></tr></table>
<input type="button" value="查询" onclick="show()" />
<script>
function show(){var p=document.getElementById('Radiobutton1').checked;var u=p?'TmDayInfoRpt.aspx?iRptCode=500&month='+document.getElementById('Dropdownlist1').value:'TmDayInfoRpt.aspx?iRptCode=501&month=0&startdate='+document.getElementsByName('Webdatechooser1')[0].value+'&enddate='+document.getElementsByName('Webdatechooser2')[0].value;window.open(u);}
</script>
</form>
</body>
</html>
