<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.SampleStateList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>SampleStateList</title></head>
<body>
<form id="SampleList" runat="server">
  <uc:TableCtlNoNavi id="UC_FirmSelfSampleList" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
