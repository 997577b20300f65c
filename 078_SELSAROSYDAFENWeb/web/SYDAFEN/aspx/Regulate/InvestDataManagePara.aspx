<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate.InvestDataManagePara" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>InvestDataManagePara</title></head>
<body>
<form id="form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:DropDownList id="DropSampleName" runat="server" />
</form>
</body>
</html>
