<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.Affix" %>
<%@ Register TagPrefix="ucl" TagName="Gaper" Src="Gaper.ascx" %>
<table><tr id="tr1" runat="server"><td><input type="file" id="UploadFile1" runat="server" /><asp:Button id="btnAttach" runat="server" Text="上传" OnClick="btnAttach_Click" /></td></tr>
<tr id="tr2" runat="server"><td>说明 <asp:TextBox id="Txt_Description" runat="server" /></td></tr></table>
<ucl:Gaper id="Gaper1" runat="server" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="PK_hr_bd_affixman" AllowPaging="true"><Columns><asp:BoundColumn DataField="vaffixfilename" HeaderText="文件" /><asp:BoundColumn DataField="vaffixfileDescrib" HeaderText="说明" /><asp:TemplateColumn HeaderText="下载"><ItemTemplate><asp:HyperLink id="hlnk_browse" runat="server" Text="下载" /></ItemTemplate></asp:TemplateColumn><asp:ButtonColumn CommandName="Browse" Text="浏览" /><asp:ButtonColumn CommandName="Delete" Text="删除" /></Columns></asp:DataGrid>
<script>function downLoad(f,k){document.getElementById(f).src='DownLoad.aspx?key='+encodeURIComponent(k);}</script>
<iframe id="DownLoad" runat="server" width="0" height="0"></iframe>
