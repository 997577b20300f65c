<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl" %>
  <asp:TextBox id="txtYear" runat="server" />
  <asp:Label id="lblYear" runat="server" />
  <asp:DropDownList id="drpHalfYear" runat="server" />
  <asp:DropDownList id="drpQuarter" runat="server" />
  <asp:DropDownList id="drpMonth" runat="server" />
  <asp:TextBox id="txtDate" runat="server" />
  <input type="button" id="btnDateRef" runat="server" />
  <asp:DataList id="DataList1" runat="server" />
