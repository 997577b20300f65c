<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Report.SampleList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>SampleList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="UC_FirmSelfSampleList" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Lab1" runat="server" />
</form>
</body>
</html>
