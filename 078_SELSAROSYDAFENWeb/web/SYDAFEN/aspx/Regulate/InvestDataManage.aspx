<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.WEB.SYDAFEN.aspx.Regulate.InvestDataManage" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>InvestDataManage</title></head>
<body>
<form id="form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblSelfFirmName" runat="server" />
  <asp:Label id="lblOtherFirmName" runat="server" />
</form>
</body>
</html>
