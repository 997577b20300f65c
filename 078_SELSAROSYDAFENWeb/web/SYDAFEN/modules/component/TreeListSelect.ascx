<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.TreeListSelect" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
  <iewc:TreeView id="tv" runat="server" />
  <input type="button" id="AddOne" runat="server" />
  <input type="button" id="AddAll" runat="server" />
  <input type="button" id="DelSelected" runat="server" />
  <input type="button" id="DelAll" runat="server" />
  <asp:ListBox id="ls" runat="server" />
  <input type="hidden" id="txt" runat="server" />
