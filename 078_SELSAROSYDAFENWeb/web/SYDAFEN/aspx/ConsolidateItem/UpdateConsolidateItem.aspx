<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.ConsolidateItem.UpdateConsolidateItem" %>
<html>
<head><title>UpdateConsolidateItem</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSelect" runat="server" />
  <input type="button" id="Button1" runat="server" />
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:TextBox id="txtStamp" runat="server" />
  <asp:Label id="lblItemCode" runat="server" />
  <asp:Label id="strItemCode" runat="server" />
  <asp:Label id="lblFatherCode" runat="server" />
  <asp:TextBox id="txtSystemName" runat="server" />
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
