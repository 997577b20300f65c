<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi" %>
  <asp:DataGrid id="Table" runat="server" />
  <asp:Label id="NoRowWarning" runat="server" />
