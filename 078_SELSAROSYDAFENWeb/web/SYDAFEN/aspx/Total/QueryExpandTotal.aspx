<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Total.QueryExpandTotal" %>
<html>
<head><title>QueryExpandTotal</title></head>
<body>
<form id="CellForm" runat="server">
  <input type="hidden" id="Hidden1" runat="server" />
  <asp:Label id="LabTitle" runat="server" />
  <input type="button" id="ExportExcel" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtBZFirmName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtPeriodShow" runat="server" />
  <input type="hidden" id="txtShowData" runat="server" />
  <input type="hidden" id="txtChinesePeriod" runat="server" />
  <input type="hidden" id="txtOperFirmName" runat="server" />
  <input type="hidden" id="txtTotalSortID" runat="server" />
</form>
</body>
</html>
