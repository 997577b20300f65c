<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Total.TotalSort" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<%@ Register TagPrefix="uc" TagName="OperateFirmModule" Src="~/SYDAFEN/modules/control/OperateFirmModule.ascx" %>
<html>
<head><title>TotalSort</title></head>
<body>
<form id="Form1" runat="server">
  <uc:TableCtlNoNavi id="Table_TotalSortList" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <input type="text" id="Text1" runat="server" />
  <uc:OperateFirmModule id="operateFirm" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="DD_Sample" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="LabSampleType" runat="server" />
  <input type="hidden" id="txtType" runat="server" />
  <input type="hidden" id="txtSampleID" runat="server" />
</form>
</body>
</html>
