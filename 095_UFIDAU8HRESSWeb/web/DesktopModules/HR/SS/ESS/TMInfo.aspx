<%@ Page Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.TMInfo" %>
<html>
<head><title></title></head>
<body>
<form id="Form1" runat="server">
<igtab:UltraWebTab id="UltraWebTab1" runat="server"><Tabs><igtab:Tab Text="日考勤" TargetUrl="TMDayInfo.aspx" /><igtab:Tab Text="月考勤" TargetUrl="TMMonthInfo.aspx" /></Tabs></igtab:UltraWebTab>
</form>
</body>
</html>
