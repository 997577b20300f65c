<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Audit.AuditFormulaList" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>AuditFormulaList</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:DropDownList id="DDLSample" runat="server" OnSelectedIndexChanged="DDLSample_SelectedIndexChanged" AutoPostBack="true" />
  <asp:Label id="txtSampleType" runat="server" />
  <uc:TableCtlNoNavi id="UC_AuditFormulaList" runat="server" />
</form>
</body>
</html>
