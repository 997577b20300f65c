<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Total.DefineTotalPara" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<%@ Register TagPrefix="uc" TagName="PeriodCtrl" Src="~/SYDAFEN/modules/component/PeriodCtrl.ascx" %>
<html>
<head><title>DefineTotalPara</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="LabTitle" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="Label6" runat="server" />
  <asp:TextBox id="txtTotalSortName" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <select id="listFirm" runat="server"></select>
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="LabSheet" runat="server" />
  <sw:DualListBox id="sheetList" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <input type="hidden" id="txtSampleID_Hidden" runat="server" />
  <input type="hidden" id="txtTotalSortID_Hidden" runat="server" />
  <input type="hidden" id="txtQueryType_Hidden" runat="server" />
  <input type="hidden" id="txtSampleType_Hidden" runat="server" />
  <input type="hidden" id="txtSampleGuid_Hidden" runat="server" />
  <input type="hidden" id="txtSampleID" runat="server" />
  <input type="hidden" id="txtTotalSortID" runat="server" />
  <asp:Button id="txtSave" runat="server" />
  <input type="hidden" id="txtQueryType" runat="server" />
  <uc:PeriodCtrl id="periodCtrl" runat="server" />
</form>
</body>
</html>
