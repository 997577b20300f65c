<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.MsgBox" %>
<table id="msg" runat="server"><tr><td><asp:Panel id="Label1" runat="server"><asp:Label id="Lbl_Msg" runat="server" ForeColor="Red" /></asp:Panel></td></tr></table>
