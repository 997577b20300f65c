<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateItem.CreateConsolidateItem" %>
<html>
<head><title>CreateConsolidateItem</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:Label id="lblFatherCode" runat="server" />
  <asp:TextBox id="itemCode" runat="server" />
  <input type="button" id="BtnSelect" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblItemName" runat="server" />
  <asp:TextBox id="txtItemName" runat="server" />
  <asp:Label id="lblItemType" runat="server" />
  <asp:DropDownList id="drpItemType" runat="server" />
  <asp:Label id="lblIsInclude" runat="server" />
  <asp:CheckBox id="chkInclude" runat="server" OnCheckedChanged="chkInclude_CheckedChanged" AutoPostBack="true" />
  <asp:Label id="lblRateName" runat="server" />
  <asp:TextBox id="txtRateName" runat="server" />
</form>
</body>
</html>
