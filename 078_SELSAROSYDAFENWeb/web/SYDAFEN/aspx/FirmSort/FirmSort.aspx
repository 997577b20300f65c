<%@ Page Language="C#" AutoEventWireup="false" Inherits="SELSARO.SYDAFEN.Web.aspx.FirmSort.FirmSort" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head><title>FirmSort</title></head>
<body>
<form id="Frm" runat="server">
  <input type="hidden" id="TxtCurrentFatherID" runat="server" />
  <input type="hidden" id="EventArgs" runat="server" />
  <asp:Button id="BtnEvent" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:DropDownList id="LstRoot" runat="server" />
  <asp:Label id="MessageLabel" runat="server" />
  <iewc:TreeView id="TreeViewFirmSort" runat="server" />
  <asp:Label id="Label0" runat="server" />
  <asp:Button id="btnModifySort" runat="server" />
  <asp:Button id="btnApplySort" runat="server" />
  <asp:Label id="lblFirmSortStatus" runat="server" />
  <asp:Label id="Label13" runat="server" />
  <asp:Label id="Label11" runat="server" />
  <asp:TextBox id="TxtCurrentName" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="TxtCurrentCode" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:DropDownList id="DropDownFirmListEdit" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <asp:TextBox id="TxtCurrentFatherName" runat="server" />
  <asp:Label id="Label6" runat="server" />
  <asp:RadioButtonList id="RadioProperty" runat="server" />
  <asp:Label id="Label10" runat="server" />
  <asp:TextBox id="TxtAddName" runat="server" />
  <asp:Label id="Label7" runat="server" />
  <asp:TextBox id="TxtAddCode" runat="server" />
  <asp:Label id="Label8" runat="server" />
  <asp:DropDownList id="DropDownFirmListAdd" runat="server" />
  <asp:Label id="Label9" runat="server" />
</form>
</body>
</html>
