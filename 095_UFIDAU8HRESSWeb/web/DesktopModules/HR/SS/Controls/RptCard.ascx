<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.Card" %>
<input type="hidden" id="cellData" runat="server" />
