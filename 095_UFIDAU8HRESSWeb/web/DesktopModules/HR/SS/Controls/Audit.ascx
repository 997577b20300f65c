<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Common.Audit" %>
<%@ Register TagPrefix="ucl" TagName="MsgBox" Src="MsgBox.ascx" %>
<ucl:MsgBox id="MsgBox1" runat="server" />
<asp:TextBox id="TextBox1" runat="server" />
<asp:Button id="Button1" runat="server" Text="同意" OnClick="Button1_Click" />
<asp:Button id="Button2" runat="server" Text="不同意" OnClick="Button2_Click" />
