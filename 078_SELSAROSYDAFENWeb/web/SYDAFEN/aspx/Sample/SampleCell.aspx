<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.SampleCell" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>SampleCell</title></head>
<body>
<form id="CellForm" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <uc:TableCtlNoNavi id="IndexDefineSampleTable" runat="server" />
</form>
</body>
</html>
