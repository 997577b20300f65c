<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.BalanceDealRuleDetail" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>BalanceDealRuleDetail</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="BalanceDealRuleList" runat="server" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
