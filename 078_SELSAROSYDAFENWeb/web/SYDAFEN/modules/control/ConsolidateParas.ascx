<%@ Control Language="C#" AutoEventWireup="false" Inherits="SELSARO.SYDAFEN.Web.modules.control.ConsolidateParas" %>
  <asp:Label id="lblSampleName" runat="server" />
  <asp:DropDownList id="DropSampleName" runat="server" />
  <asp:Label id="lblParentFirm" runat="server" />
  <asp:DropDownList id="DropFirmSortName" runat="server" />
  <asp:Label id="lblCategory" runat="server" />
  <asp:TextBox id="txtCategoryName" runat="server" />
  <asp:TextBox id="txtCategoryID" runat="server" />
  <asp:Label id="lblFisPeriod" runat="server" />
  <asp:TextBox id="txtFisPeriod" runat="server" />
  <asp:TextBox id="txtInstanceID" runat="server" />
