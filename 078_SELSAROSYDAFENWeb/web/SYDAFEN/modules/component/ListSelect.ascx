<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.ListSelect" %>
  <asp:ListBox id="Select1" runat="server" />
  <input type="button" id="Button1" runat="server" />
  <select id="Select2" runat="server"></select>
  <input type="button" id="Button2" runat="server" />
  <input type="button" id="Button3" runat="server" />
  <input type="button" id="Button4" runat="server" />
  <input type="text" id="TT1" runat="server" />
