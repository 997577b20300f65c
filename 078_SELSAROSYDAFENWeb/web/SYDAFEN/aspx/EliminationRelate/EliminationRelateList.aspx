<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationRelate.EliminationRelateList" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>EliminationRelateList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtl id="TableControl" runat="server" />
  <asp:Button id="btnExpert" runat="server" OnClick="btnExpert_Click" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblElimRelateList" runat="server" />
</form>
</body>
</html>
