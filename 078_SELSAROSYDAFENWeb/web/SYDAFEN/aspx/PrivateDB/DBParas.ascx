<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParas" %>
  <asp:Label id="lblDBParasOperation" runat="server" />
  <asp:Label id="lblDbCode" runat="server" />
  <asp:TextBox id="txtDBCode" runat="server" />
  <asp:RequiredFieldValidator id="reqDBCode" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="valDBCode" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblComputer" runat="server" />
  <asp:TextBox id="txtComputer" runat="server" />
  <asp:RequiredFieldValidator id="reqComputer" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="ValidatorControl1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblInstance" runat="server" />
  <asp:TextBox id="txtInstance" runat="server" />
  <asp:RegularExpressionValidator id="valInstance" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblDbName" runat="server" />
  <asp:TextBox id="txtDBName" runat="server" />
  <asp:RequiredFieldValidator id="reqDBName" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="valDBName" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblUserName" runat="server" />
  <asp:TextBox id="txtUserID" runat="server" />
  <asp:RequiredFieldValidator id="reqUserID" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="lblPwd" runat="server" />
  <asp:TextBox id="txtPassword" runat="server" />
  <asp:Label id="lblDescription" runat="server" />
  <asp:TextBox id="txtDescription" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <asp:RegularExpressionValidator id="valUserID" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="valPassword" runat="server" ControlToValidate="" Enabled="false" />
  <asp:CustomValidator id="custValDBName" runat="server" ControlToValidate="" Enabled="false" />
  <asp:CustomValidator id="custValComputer" runat="server" ControlToValidate="" Enabled="false" />
