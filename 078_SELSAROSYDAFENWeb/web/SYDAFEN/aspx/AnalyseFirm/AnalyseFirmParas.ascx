<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.AnalyseFirm.AnalyseFirmParas" %>
  <asp:Label id="lblFirmOper" runat="server" />
  <asp:Label id="lblFirmName" runat="server" />
  <asp:DropDownList id="drpFrim" runat="server" />
  <asp:Label id="lblDbName" runat="server" />
  <asp:DropDownList id="drpDb" runat="server" />
  <asp:Label id="lblStatus" runat="server" />
  <asp:DropDownList id="drpStauts" runat="server" />
