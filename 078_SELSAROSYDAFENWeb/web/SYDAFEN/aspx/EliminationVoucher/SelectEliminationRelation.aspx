<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationVoucher.SelectEliminationRelation" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>SelectEliminationRelation</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="EliminationList" runat="server" />
  <input type="hidden" id="RowCount" runat="server" />
</form>
</body>
</html>
