<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.SampleAttribList" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableCtl" Src="~/SYDAFEN/modules/component/TableCtl.ascx" %>
<html>
<head><title>SampleAttribList</title></head>
<body>
<form id="Form1" runat="server">
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <uc:TableCtl id="SampleAttribTable" runat="server" />
</form>
</body>
</html>
