<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.DeleteUsedSample" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>DeleteUsedSample</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="UsedSampleList" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
