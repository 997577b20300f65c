<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.ConsolidateSortModule" %>
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:TextBox id="txtFirmSortName" runat="server" />
  <asp:TextBox id="txtFirmName" runat="server" />
  <asp:Button id="BtnFatherFirmRef" runat="server" />
  <asp:TextBox id="txtSortName" runat="server" />
  <asp:TextBox id="txtCreater" runat="server" />
  <asp:TextBox id="txtCreateTime" runat="server" />
  <asp:TextBox id="txtMemo" runat="server" />
  <asp:TextBox id="txtFatherFirmID" runat="server" />
  <asp:TextBox id="txtCSortCode" runat="server" />
  <asp:TextBox id="txtSortCode" runat="server" />
