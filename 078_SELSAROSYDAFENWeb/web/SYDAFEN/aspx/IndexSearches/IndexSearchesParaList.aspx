<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesParaList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>IndexSearchesParaList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <uc:TableCtl id="IndexSearchesParaTable" runat="server" />
</form>
</body>
</html>
