<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.EliminationRelateModule" %>
  <asp:Label id="lblTradeName" runat="server" />
  <asp:TextBox id="txtNameC" runat="server" />
  <asp:Label id="lblDebtorItem" runat="server" />
  <asp:TextBox id="showDebtorC" runat="server" />
  <input type="hidden" id="txtDebtorC" runat="server" />
  <input type="button" id="btnRef1" runat="server" />
  <asp:Label id="lblLenderItem" runat="server" />
  <asp:TextBox id="showLenderC" runat="server" />
  <input type="hidden" id="txtLenderC" runat="server" />
  <input type="button" id="btnRef2" runat="server" />
  <table id="Table2" runat="server"><tr><td>
  <asp:Label id="lblRateName" runat="server" />
  <asp:TextBox id="txtNameR" runat="server" />
  <asp:Label id="lblRateDebtorItem" runat="server" />
  <asp:TextBox id="showDebtorR" runat="server" />
  <input type="hidden" id="txtDebtorR" runat="server" />
  <input type="button" id="btnRef3" runat="server" />
  <asp:Label id="lblRateLenderItem" runat="server" />
  <asp:TextBox id="showLenderR" runat="server" />
  <input type="hidden" id="txtLenderR" runat="server" />
  <input type="button" id="btnRef4" runat="server" />
  </td></tr></table>
