<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.SYDAFEN.aspx.U8Fetch.FetchParameterList" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>FetchParameterList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtl id="UC_FetchParameterList" runat="server" />
  <asp:Button id="btnConsolidate" runat="server" />
  <uc:OperateFirmModule id="Operatefirmmodule1" runat="server" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
