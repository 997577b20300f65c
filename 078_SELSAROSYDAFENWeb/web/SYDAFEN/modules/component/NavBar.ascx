<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.NavBar" %>
  <asp:Image id="Image3" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:Image id="Image2" runat="server" />
  <asp:ImageButton id="ImageButton5" runat="server" />
  <asp:TextBox id="TextBox1" runat="server" />
  <asp:Image id="Image1" runat="server" />
  <asp:ImageButton id="ImageButton1" runat="server" />
  <asp:ImageButton id="ImageButton2" runat="server" />
  <asp:ImageButton id="ImageButton3" runat="server" />
  <asp:ImageButton id="ImageButton4" runat="server" />
