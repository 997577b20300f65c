<%@ Page Language="C#" Inherits="SELSARO.U8.Budget.Web.Control.VoucherAudit11" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head><title>超预算单据审批</title></head>
<body>
<form id="VoucherAudit1" runat="server">
  <iewc:Toolbar id="tlb1" runat="server">
    <iewc:ToolbarButton ID="print" Text="打印" />
    <iewc:ToolbarButton ID="preview" Text="预览" />
    <iewc:ToolbarButton ID="export" Text="输出" />
    <iewc:ToolbarSeparator />
    <iewc:ToolbarButton ID="save" Text="保存" />
    <iewc:ToolbarButton ID="passall" Text="全部通过" />
    <iewc:ToolbarButton ID="unpassall" Text="全部不通过" />
    <iewc:ToolbarSeparator />
    <iewc:ToolbarButton ID="close" Text="退出" />
  </iewc:Toolbar>
  <input type="text" id="txtObject" runat="server" readonly="readonly" />
  <asp:Label id="lblCaliberKey1" runat="server" />
  <asp:Label id="lblCaliberKey2" runat="server" />
  <asp:Label id="lblCaliberKey3" runat="server" />
  <input type="hidden" id="txtPKID" runat="server" />
  <input type="hidden" id="txtData" runat="server" />
  <input type="hidden" id="txtSysID" runat="server" />
  <input type="hidden" id="txtCtrlAccountID" runat="server" />
  <input type="hidden" id="printStyle" runat="server" />
</form>
</body>
</html>
