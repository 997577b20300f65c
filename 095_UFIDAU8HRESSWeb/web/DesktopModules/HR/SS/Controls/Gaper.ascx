<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.Gaper" %>
<table id="Table1" runat="server"><tr><td></td></tr></table>
