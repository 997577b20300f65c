<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.PurchaseModule" %>
  <table id="Table1" runat="server"><tr><td></td></tr></table>
  <asp:Label id="lblPurchaseDay" runat="server" />
  <asp:TextBox id="txtDate" runat="server" />
  <input type="button" id="btnRef" runat="server" />
  <asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblRate" runat="server" />
  <asp:Label id="lblGB" runat="server" />
  <asp:TextBox id="txt1" runat="server" />
  <asp:CompareValidator id="CompareValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblZBGJ" runat="server" />
  <asp:TextBox id="txt2" runat="server" />
  <asp:CompareValidator id="CompareValidator3" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblYYGJ" runat="server" />
  <asp:TextBox id="txt3" runat="server" />
  <asp:CompareValidator id="CompareValidator4" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblWFPLR" runat="server" />
  <asp:TextBox id="txt4" runat="server" />
  <asp:CompareValidator id="CompareValidator5" runat="server" ControlToValidate="" Enabled="false" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
