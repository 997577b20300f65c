<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.FetchParameterModule" %>
  <asp:TextBox id="txtFirmCode" runat="server" />
  <asp:TextBox id="txtFirmName" runat="server" />
  <asp:Button id="btnFirmRef" runat="server" />
  <asp:TextBox id="txtAppServerName" runat="server" />
  <asp:TextBox id="txtDataSourceName" runat="server" />
  <asp:TextBox id="txtAccID" runat="server" />
  <asp:TextBox id="txtAccDate" runat="server" />
  <asp:TextBox id="txtFrimCode" runat="server" />
