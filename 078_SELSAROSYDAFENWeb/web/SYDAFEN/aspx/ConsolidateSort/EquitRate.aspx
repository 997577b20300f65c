<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateSort.EquitRate" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>EquitRate</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="lblEquitRate" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="labFatherFirm" runat="server" />
  <asp:Label id="lblPeriod" runat="server" />
  <asp:TextBox id="txtPeriod" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
  <uc:TableCtlNoNavi id="EquitRateModule" runat="server" />
</form>
</body>
</html>
