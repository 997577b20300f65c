<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.SYDAFEN.aspx.ConsolidateSort.ConsolidateSortPara" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>ConsolidateSortPara</title></head>
<body>
<form id="WorkParaFirst" runat="server">
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:DropDownList id="DropSampleName" runat="server" />
  <asp:DropDownList id="DropFirmSortName" runat="server" />
</form>
</body>
</html>
