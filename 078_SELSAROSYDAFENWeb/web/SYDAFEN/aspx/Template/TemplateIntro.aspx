<%@ Page Language="C#" AutoEventWireup="true" Inherits="U8SYDAFEN_860.SYDAFEN.aspx.Template.TemplateIntro" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>TemplateIntro</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
</form>
</body>
</html>
