<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.TitleBar" %>
<asp:Label id="Lbl_Title" runat="server" />
