<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.U8Fetch.SampleListForU8Fetch" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>SampleListForU8Fetch</title></head>
<body>
<form id="SampleReportList" runat="server">
  <asp:Label id="Label1" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <uc:TableCtl id="UC_SampleReportList" runat="server" />
</form>
</body>
</html>
