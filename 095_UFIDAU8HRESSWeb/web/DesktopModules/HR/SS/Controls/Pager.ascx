<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.Pager" %>
<asp:Label id="Lbl_Count" runat="server" />
<asp:TextBox id="PageSizeTextBox" runat="server" />
<asp:Button id="PageSizeBtn" runat="server" Text="每页" OnClick="PageSizeBtn_Click" />
<asp:TextBox id="PageIndexTextBox" runat="server" />
<asp:Button id="PageIndexBtn" runat="server" Text="转到" OnClick="PageIndexBtn_Click" />
<asp:LinkButton id="LBtn_First" runat="server" Text="首页" OnClick="LBtn_First_Click" />
<asp:LinkButton id="LBtn_Previous" runat="server" Text="上页" OnClick="LBtn_Previous_Click" />
<asp:LinkButton id="LBtn_Next" runat="server" Text="下页" OnClick="LBtn_Next_Click" />
<asp:LinkButton id="LBtn_Last" runat="server" Text="末页" OnClick="LBtn_Last_Click" />
<script>function _check1(v){if(!/^[1-9][0-9]*$/.test(v)){alert('每页记录数必须是正整数!');return false;}return true;}function _check2(v){if(!/^[1-9][0-9]*$/.test(v)){alert('页号必须是正整数!');return false;}return true;}</script>
