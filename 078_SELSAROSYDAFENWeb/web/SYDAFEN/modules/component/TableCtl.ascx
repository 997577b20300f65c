<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.TableCtl" %>
<%@ Register TagPrefix="uc" TagName="NavBar" Src="~/SYDAFEN/modules/component/NavBar.ascx" %>
  <asp:DataGrid id="Table" runat="server" />
  <asp:Label id="NoRowWarning" runat="server" />
  <uc:NavBar id="NavBarTop" runat="server" />
  <uc:NavBar id="NavBarBottom" runat="server" />
  <asp:Panel id="Panel1" runat="server" />
