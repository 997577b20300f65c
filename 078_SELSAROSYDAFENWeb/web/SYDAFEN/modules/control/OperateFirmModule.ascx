<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule" %>
  <asp:Label id="lblOperateFirmName" runat="server" />
  <asp:Label id="OperateFirmName" runat="server" />
  <asp:TextBox id="txtOperateFirmName" runat="server" />
