<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.SYDAFEN.aspx.Report.ConsResultReportList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>ConsResultReportList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <uc:TableCtl id="UC_ConsResultReportList" runat="server" />
  <input type="button" id="btnBack" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="lblSampleN" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <asp:Label id="lblSampleType" runat="server" />
  <asp:Label id="lblSType" runat="server" />
  <asp:Label id="lblAssignFirm" runat="server" />
  <asp:Label id="lblAssignFirmName" runat="server" />
  <asp:Label id="StateSelect" runat="server" />
  <asp:DropDownList id="DDLTreeSelect" runat="server" OnSelectedIndexChange="DDLTreeSelect_SelectedIndexChange" />
</form>
</body>
</html>
